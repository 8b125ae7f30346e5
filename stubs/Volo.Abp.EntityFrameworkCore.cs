// Stand-in for ABP's Volo.Abp.EntityFrameworkCore package, which is not served here: the context base,
// its registration and the EF Core repository base. EF Core does the work; there is no unit of work,
// so a repository uses the context of the current service scope and saves at once.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Volo.Abp.Data;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.EntityFrameworkCore;
using Volo.Abp.Modularity;

namespace Volo.Abp.EntityFrameworkCore
{
    public interface IEfCoreDbContext
    {
        DbSet<TEntity> Set<TEntity>() where TEntity : class;

        Task<int> SaveChangesAsync(CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// This base adds nothing to DbContext. ABP's AbpDbContext fills audit fields, applies data
    /// filters and publishes entity events when it saves.
    /// </summary>
    public abstract class AbpDbContext<TDbContext> : DbContext, IEfCoreDbContext
        where TDbContext : DbContext
    {
        protected AbpDbContext(DbContextOptions<TDbContext> options)
            : base(options)
        {
        }
    }

    public interface IDbContextProvider<TDbContext>
    {
        Task<TDbContext> GetDbContextAsync();
    }

    /// <summary>Hands out the context of the scope that the repository was resolved in.</summary>
    public class DbContextProvider<TDbContext> : IDbContextProvider<TDbContext>
    {
        private readonly IServiceProvider _serviceProvider;

        public DbContextProvider(IServiceProvider serviceProvider)
        {
            _serviceProvider = serviceProvider;
        }

        public Task<TDbContext> GetDbContextAsync()
        {
            return Task.FromResult(_serviceProvider.GetRequiredService<TDbContext>());
        }
    }

    public class AbpEntityFrameworkCoreModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            context.Services.AddTransient(typeof(IDbContextProvider<>), typeof(DbContextProvider<>));
        }
    }

    public class AbpDbContextConfigurationContext
    {
        public string ConnectionString { get; }

        public DbContextOptionsBuilder DbContextOptions { get; }

        public AbpDbContextConfigurationContext(string connectionString, DbContextOptionsBuilder dbContextOptions)
        {
            ConnectionString = connectionString;
            DbContextOptions = dbContextOptions;
        }
    }

    /// <summary>The host picks the database provider here for every context.</summary>
    public class AbpDbContextOptions
    {
        internal Action<AbpDbContextConfigurationContext> Configurer { get; private set; }

        public void Configure(Action<AbpDbContextConfigurationContext> action)
        {
            Configurer = action;
        }
    }

    public class AbpDbContextRegistrationOptions
    {
        private readonly IServiceCollection _services;

        public AbpDbContextRegistrationOptions(IServiceCollection services)
        {
            _services = services;
        }

        /// <summary>Makes the entity's IRepository&lt;TEntity&gt; (and IRepository&lt;TEntity, TKey&gt;) resolve to TRepository.</summary>
        public void AddRepository<TEntity, TRepository>()
        {
            foreach (var repositoryType in typeof(TRepository).GetInterfaces().Where(t => t.IsGenericType &&
                         (t.GetGenericTypeDefinition() == typeof(IRepository<>) || t.GetGenericTypeDefinition() == typeof(IRepository<,>))))
            {
                _services.AddTransient(repositoryType, typeof(TRepository));
            }
        }
    }

    public static class AbpEfCoreServiceCollectionExtensions
    {
        /// <summary>
        /// Registers the context and its context interfaces for one instance a scope. Its options use
        /// the connection string named by its ConnectionStringName, else Default.
        /// </summary>
        public static IServiceCollection AddAbpDbContext<TDbContext>(this IServiceCollection services,
            Action<AbpDbContextRegistrationOptions> optionsBuilder)
            where TDbContext : DbContext, IEfCoreDbContext
        {
            services.AddScoped(serviceProvider =>
            {
                var configuration = serviceProvider.GetRequiredService<IConfiguration>();
                var name = typeof(TDbContext).GetCustomAttribute<ConnectionStringNameAttribute>()?.Name ?? "Default";
                var context = new AbpDbContextConfigurationContext(
                    configuration.GetConnectionString(name) ?? configuration.GetConnectionString("Default"),
                    new DbContextOptionsBuilder<TDbContext>());
                serviceProvider.GetRequiredService<IOptions<AbpDbContextOptions>>().Value.Configurer?.Invoke(context);
                return (DbContextOptions<TDbContext>)context.DbContextOptions.Options;
            });
            services.AddScoped<TDbContext>();
            foreach (var contextType in typeof(TDbContext).GetInterfaces().Where(t => typeof(IEfCoreDbContext).IsAssignableFrom(t)))
            {
                services.AddScoped(contextType, serviceProvider => serviceProvider.GetRequiredService<TDbContext>());
            }

            optionsBuilder(new AbpDbContextRegistrationOptions(services));
            return services;
        }
    }
}

namespace Volo.Abp.EntityFrameworkCore.Modeling
{
    public static class AbpEntityTypeBuilderExtensions
    {
        /// <summary>
        /// The stand-in's entity base classes add no audit or concurrency fields beyond what EF Core's
        /// own conventions map, so there is nothing more to map here.
        /// </summary>
        public static void ConfigureByConvention(this EntityTypeBuilder builder)
        {
        }
    }
}

namespace Volo.Abp.Domain.Repositories.EntityFrameworkCore
{
    public abstract class EfCoreRepository<TDbContext, TEntity> : IRepository<TEntity>, ITransientDependency
        where TDbContext : IEfCoreDbContext
        where TEntity : class, IEntity
    {
        private readonly IDbContextProvider<TDbContext> _dbContextProvider;

        protected EfCoreRepository(IDbContextProvider<TDbContext> dbContextProvider)
        {
            _dbContextProvider = dbContextProvider;
        }

        protected Task<TDbContext> GetDbContextAsync()
        {
            return _dbContextProvider.GetDbContextAsync();
        }

        public async Task<IQueryable<TEntity>> GetQueryableAsync()
        {
            return (await GetDbContextAsync()).Set<TEntity>();
        }

        /// <summary>
        /// Here details add nothing and the query is the plain set. ABP's repository instead
        /// applies any default includes configured for the entity.
        /// </summary>
        public virtual Task<IQueryable<TEntity>> WithDetailsAsync()
        {
            return GetQueryableAsync();
        }

        /// <summary>
        /// Adding and saving always happen in one call here. ABP's InsertAsync saves at once only
        /// when autoSave is passed, and otherwise waits for its unit of work to complete.
        /// </summary>
        public async Task<TEntity> InsertAsync(TEntity entity)
        {
            var dbContext = await GetDbContextAsync();
            dbContext.Set<TEntity>().Add(entity);
            await dbContext.SaveChangesAsync();
            return entity;
        }

        public async Task<List<TEntity>> GetListAsync(bool includeDetails = false)
        {
            return await (includeDetails ? await WithDetailsAsync() : await GetQueryableAsync()).ToListAsync();
        }

        public async Task<TEntity> FindAsync(Expression<Func<TEntity, bool>> predicate)
        {
            return await (await WithDetailsAsync()).SingleOrDefaultAsync(predicate);
        }
    }

    public abstract class EfCoreRepository<TDbContext, TEntity, TKey> : EfCoreRepository<TDbContext, TEntity>, IRepository<TEntity, TKey>
        where TDbContext : IEfCoreDbContext
        where TEntity : Entity<TKey>
    {
        protected EfCoreRepository(IDbContextProvider<TDbContext> dbContextProvider)
            : base(dbContextProvider)
        {
        }

        public async Task<TEntity> GetAsync(TKey id)
        {
            return await (await WithDetailsAsync()).SingleOrDefaultAsync(e => e.Id.Equals(id))
                ?? throw new EntityNotFoundException(typeof(TEntity), id);
        }

        public async Task DeleteAsync(TKey id)
        {
            var dbContext = await GetDbContextAsync();
            var entity = await dbContext.Set<TEntity>().FindAsync(id);
            if (entity == null)
            {
                return;
            }

            dbContext.Set<TEntity>().Remove(entity);
            await dbContext.SaveChangesAsync();
        }
    }
}
