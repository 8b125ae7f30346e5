/*
 * Sets up the Entity Framework Core context for the MCN connection, with one DbSet per user, plan
 * and exam entity. Its model is built by running ABP's base setup first and then adding the
 * Identity, Site and MCN module mappings. Repositories get this context through
 * IDbContextProvider<IMCNDbContext>, which this class implements.
 */
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Data;
using Volo.Abp.EntityFrameworkCore;
using Volo.Abp.Identity.EntityFrameworkCore;
using QuaviNia.XTime.MCN.User;
using QuaviNia.XTime.MCN.Plan;
using QuaviNia.XTime.Site.EntityFrameworkCore;

namespace QuaviNia.XTime.MCN.EntityFrameworkCore
{
    /// <summary>
    /// ABP looks up the connection string named MCN for this context and uses the default
    /// connection string when none is set.
    /// </summary>
    [ConnectionStringName("MCN")]
    public class MCNDbContext : AbpDbContext<MCNDbContext>, IMCNDbContext
    {
        /// <summary>
        /// Each DbSet is one table in the model.
        /// </summary>
        public DbSet<UserInfos> UserInfos { get; set; }
        public DbSet<PlanAlbums> PlanAlbums { get; set; }
        public DbSet<PlanItemInfos> PlanItemInfos { get; set; }
        public DbSet<PlanItems> PlanItems { get; set; }
        public DbSet<Plans> Plans { get; set; }
        public DbSet<UserPlanAlbums> UserPlanAlbums { get; set; }
        public DbSet<UserPlanItems> UserPlanItems { get; set; }
        public DbSet<UserPlans> UserPlans { get; set; }
        public DbSet<ExamQuestionItems> ExamQuestionItems { get; set; }
        public DbSet<ExamQuestions> ExamQuestions { get; set; }
        public DbSet<Exams> Exams { get; set; }
        public DbSet<UserExamHistories> UserExamHistories { get; set; }

        public MCNDbContext(DbContextOptions<MCNDbContext> options)
            : base(options)
        {

        }

        protected override void OnModelCreating(ModelBuilder builder)
        {
            // Runs first so ABP's own entity conventions are in place before the module mappings
            // below are added.
            base.OnModelCreating(builder);

            /* Include modules to your migration db context */

            builder.ConfigureIdentity();
            builder.ConfigureSite();
            // Without this call the MCN entities above would have DbSets but no table setup from
            // their module.
            builder.ConfigureMCN();
        }
    }
}
