/*
 * Maps each MCN entity to its own table while EF Core builds the model. Every table name is a
 * shared prefix plus the entity name, placed in a shared schema, and each entity gets ABP's
 * conventional setup for inherited base properties. Per-user progress tables get composite keys
 * that nest user, album, plan and item.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Volo.Abp;
using Volo.Abp.EntityFrameworkCore.Modeling;
using QuaviNia.XTime.MCN.Plan;
using QuaviNia.XTime.MCN.User;

namespace QuaviNia.XTime.MCN.EntityFrameworkCore;

public static class MCNDbContextModelCreatingExtensions
{
    public static void ConfigureMCN(this ModelBuilder builder)
    {
        // Throws ArgumentNullException on a null builder before any entity is registered.
        Check.NotNull(builder, nameof(builder));

        builder.Entity<UserInfos>(b =>
        {
            // Prefix and schema come from MCNDbProperties, so changing either renames or moves
            // every table below at the next migration.
            b.ToTable(MCNDbProperties.DbTablePrefix + "UserInfos",
                MCNDbProperties.DbSchema);
            // Maps whatever ABP base-class properties the entity inherits; leaving it out leaves
            // those unconfigured.
            b.ConfigureByConvention();
            // UserId alone is the key, so there is one row per user and a duplicate UserId is
            // rejected.
            b.HasKey(e => new { e.UserId});
        });
        builder.Entity<PlanAlbums>(b =>
        {
            b.ToTable(MCNDbProperties.DbTablePrefix + "PlanAlbums",
                MCNDbProperties.DbSchema);
            // No HasKey here, so the key comes from the entity's own definition or EF Core's Id
            // convention.
            b.ConfigureByConvention();
        });
        builder.Entity<PlanItemInfos>(b =>
        {
            b.ToTable(MCNDbProperties.DbTablePrefix + "PlanItemInfos",
                MCNDbProperties.DbSchema);
            b.ConfigureByConvention();
            b.HasKey(e => new { e.PlanItemId });
        });
        builder.Entity<PlanItems>(b =>
        {
            b.ToTable(MCNDbProperties.DbTablePrefix + "PlanItems",
                MCNDbProperties.DbSchema);
            b.ConfigureByConvention();
        });
        builder.Entity<Plans>(b =>
        {
            b.ToTable(MCNDbProperties.DbTablePrefix + "Plans",
                MCNDbProperties.DbSchema);
            b.ConfigureByConvention();
        });

        builder.Entity<UserPlanAlbums>(b =>
        {
            b.ToTable(MCNDbProperties.DbTablePrefix + "UserPlanAlbums",
                MCNDbProperties.DbSchema);
            b.ConfigureByConvention();
            // User and album together form the key, giving each user at most one row per album.
            b.HasKey(e => new { e.UserId, e.AlbumId });
        });
        builder.Entity<UserPlanItems>(b =>
        {
            b.ToTable(MCNDbProperties.DbTablePrefix + "UserPlanItems",
                MCNDbProperties.DbSchema);
            b.ConfigureByConvention();
            // Extends the UserPlans key with ItemId: for user U, album A and plan P there is one
            // row per item, so items 1 and 2 give two rows.
            b.HasKey(e => new { e.UserId, e.AlbumId, e.PlanId, e.ItemId });
        });
        builder.Entity<UserPlans>(b =>
        {
            b.ToTable(MCNDbProperties.DbTablePrefix + "UserPlans",
                MCNDbProperties.DbSchema);
            b.ConfigureByConvention();
            // Sits between the album and item levels, with one row per user, album and plan.
            b.HasKey(e => new { e.UserId, e.AlbumId, e.PlanId });
        });

        builder.Entity<ExamQuestionItems>(b =>
        {
            b.ToTable(MCNDbProperties.DbTablePrefix + "ExamQuestionItems",
                MCNDbProperties.DbSchema);
            b.ConfigureByConvention();
        });
        builder.Entity<ExamQuestions>(b =>
        {
            b.ToTable(MCNDbProperties.DbTablePrefix + "ExamQuestions",
                MCNDbProperties.DbSchema);
            b.ConfigureByConvention();
        });
        builder.Entity<Exams>(b =>
        {
            b.ToTable(MCNDbProperties.DbTablePrefix + "Exams",
                MCNDbProperties.DbSchema);
            b.ConfigureByConvention();
        });
        builder.Entity<UserExamHistories>(b =>
        {
            b.ToTable(MCNDbProperties.DbTablePrefix + "UserExamHistories",
                MCNDbProperties.DbSchema);
            b.ConfigureByConvention();
        });
    }
}
