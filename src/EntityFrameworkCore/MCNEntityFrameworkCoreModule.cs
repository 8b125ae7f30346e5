/*
 * Registers the MCN EF Core context with ABP's dependency injection and binds each MCN entity to
 * its own repository class, so code asking for that entity's repository gets the custom one. The
 * DependsOn list makes ABP configure the domain, EF Core, Identity and Site persistence modules
 * before this one.
 */
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.EntityFrameworkCore;
using Volo.Abp.Identity.EntityFrameworkCore;
using Volo.Abp.Modularity;
using QuaviNia.XTime.MCN.Plan;
using QuaviNia.XTime.MCN.User;
using QuaviNia.XTime.Site.EntityFrameworkCore;

namespace QuaviNia.XTime.MCN.EntityFrameworkCore;

[DependsOn(
    typeof(MCNDomainModule),
    typeof(AbpEntityFrameworkCoreModule),
    typeof(AbpIdentityEntityFrameworkCoreModule),
    typeof(SiteEntityFrameworkCoreModule)
)]
public class MCNEntityFrameworkCoreModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddAbpDbContext<MCNDbContext>(options =>
        {
            // Every entity in the context is listed here; adding a DbSet without a matching line
            // leaves that entity without its custom repository.
            options.AddRepository<UserInfos, UserInfosRepository>();
            options.AddRepository<PlanAlbums, PlanAlbumsRepository>();
            options.AddRepository<PlanItemInfos, PlanItemInfosRepository>();
            options.AddRepository<PlanItems, PlanItemsRepository>();
            options.AddRepository<Plans, PlansRepository>();
            options.AddRepository<UserPlanAlbums, UserPlanAlbumsRepository>();
            options.AddRepository<UserPlanItems, UserPlanItemsRepository>();
            options.AddRepository<UserPlans, UserPlansRepository>();
            options.AddRepository<ExamQuestionItems, ExamQuestionItemsRepository>();
            options.AddRepository<ExamQuestions, ExamQuestionsRepository>();
            options.AddRepository<Exams, ExamsRepository>();
            options.AddRepository<UserExamHistories ,UserExamHistoriesRepository>();
        });
    }
}
