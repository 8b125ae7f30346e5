/*
 * Persists PlanAlbums by Guid key through ABP's EF Core repository on IMCNDbContext. All of its
 * create, read, update and delete methods come from the base class.
 */
using System;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using System.Linq;
using Volo.Abp.EntityFrameworkCore;
using QuaviNia.XTime.MCN.EntityFrameworkCore;
using QuaviNia.XTime.MCN.Plan;

namespace QuaviNia.XTime.MCN.Plan
{
    public class PlanAlbumsRepository : EfCoreRepository<IMCNDbContext, PlanAlbums, Guid>, IPlanAlbumsRepository
    {
        public PlanAlbumsRepository(IDbContextProvider<IMCNDbContext> dbContextProvider)
            : base(dbContextProvider)
        {
        }
        /// <summary>
        /// WithDetailsAsync passes the base queryable through IncludeDetails, which changes
        /// nothing, so it returns the same results as a plain query.
        /// </summary>
        public override async Task<IQueryable<PlanAlbums>> WithDetailsAsync()
        {
            return (await GetQueryableAsync()).IncludeDetails();
        }

    }
}
