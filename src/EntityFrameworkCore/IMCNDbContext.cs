/*
 * Declares the database-context contract for the MCN data: user info, plans with their albums and
 * items, per-user progress on each, exams with questions and items, and users' exam history.
 */
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Data;
using Volo.Abp.EntityFrameworkCore;
using QuaviNia.XTime.MCN.Plan;
using QuaviNia.XTime.MCN.User;

namespace QuaviNia.XTime.MCN.EntityFrameworkCore;

/// <summary>
/// ABP resolves the connection string named MCN for this context and falls back to the default
/// connection string when none is configured.
/// </summary>
[ConnectionStringName("MCN")]
public interface IMCNDbContext : IEfCoreDbContext
{
    DbSet<UserInfos> UserInfos { get; set; }
    DbSet<PlanAlbums> PlanAlbums { get; set; }
    DbSet<PlanItemInfos> PlanItemInfos { get; set; }
    DbSet<PlanItems> PlanItems { get; set; }
    DbSet<Plans> Plans { get; set; }
    DbSet<UserPlanAlbums> UserPlanAlbums { get; set; }
    DbSet<UserPlanItems> UserPlanItems { get; set; }
    DbSet<UserPlans> UserPlans { get; set; }
    DbSet<ExamQuestionItems> ExamQuestionItems { get; set; }
    DbSet<ExamQuestions> ExamQuestions { get; set; }
    DbSet<Exams> Exams { get; set; }
    
    DbSet<UserExamHistories> UserExamHistories { get; set; }
}
