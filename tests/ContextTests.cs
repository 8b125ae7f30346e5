/*
 * Checks how the hosts wire MCNDbContext: which connection string it takes, and which table and
 * primary key each entity maps to in the EF Core model. Each test builds its own in-memory SQLite
 * host.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using QuaviNia.XTime.MCN.EntityFrameworkCore;
using QuaviNia.XTime.MCN.Plan;
using QuaviNia.XTime.MCN.User;
using Volo.Abp.Identity;
using Xunit;

namespace QuaviNia.XTime.MCN.Tests;

public class ContextTests
{
    [Fact]
    public void Context_connects_with_MCN_when_configured_and_with_Default_when_not()
    {
        // With both names configured, the context must take the MCN string; with only Default, it
        // must fall back to that one.
        using var withMcn = new MCNTestHost("Default", "MCN");
        using var withDefaultOnly = new MCNTestHost();

        // StartsWith is used because the host appends a fresh Guid and options to each data
        // source, giving for example "Data Source=MCN" followed by a Guid, then
        // ";Mode=Memory;Cache=Shared".
        Assert.StartsWith("Data Source=MCN", withMcn.Get<MCNDbContext>().Database.GetConnectionString());
        Assert.StartsWith("Data Source=Default", withDefaultOnly.Get<MCNDbContext>().Database.GetConnectionString());
    }

    [Fact]
    public void Each_entity_sits_in_its_table_with_its_key()
    {
        using var host = new MCNTestHost();
        // Keys are written as property names joined by commas in key order, so a composite key in
        // another order fails.
        var expected = new Dictionary<Type, (string Table, string Key)>
        {
            [typeof(UserInfos)] = ("MCNUserInfos", "UserId"),
            [typeof(PlanAlbums)] = ("MCNPlanAlbums", "Id"),
            [typeof(PlanItemInfos)] = ("MCNPlanItemInfos", "PlanItemId"),
            [typeof(PlanItems)] = ("MCNPlanItems", "Id"),
            [typeof(Plans)] = ("MCNPlans", "Id"),
            [typeof(UserPlanAlbums)] = ("MCNUserPlanAlbums", "UserId,AlbumId"),
            [typeof(UserPlanItems)] = ("MCNUserPlanItems", "UserId,AlbumId,PlanId,ItemId"),
            [typeof(UserPlans)] = ("MCNUserPlans", "UserId,AlbumId,PlanId"),
            [typeof(ExamQuestionItems)] = ("MCNExamQuestionItems", "Id"),
            [typeof(ExamQuestions)] = ("MCNExamQuestions", "Id"),
            [typeof(Exams)] = ("MCNExams", "Id"),
            [typeof(UserExamHistories)] = ("MCNUserExamHistories", "Id"),
            [typeof(IdentityUser)] = ("AbpUsers", "Id"),
        };

        var model = host.Get<MCNDbContext>().Model;
        // Every entity type in the model goes into the dictionary, so an extra mapped type fails
        // the comparison as surely as a missing one. FindPrimaryKey is assumed to be non-null for
        // each type.
        var actual = model.GetEntityTypes().ToDictionary(e => e.ClrType,
            e => (e.GetTableName(), string.Join(",", e.FindPrimaryKey()!.Properties.Select(p => p.Name))));
        Assert.Equal(expected, actual);
    }
}
