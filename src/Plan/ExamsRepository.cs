/*
 * Stores Exams keyed by Guid using ABP's EF Core repository base over the IMCNDbContext context.
 * No methods are added beyond the base ones.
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
    public class ExamsRepository : EfCoreRepository<IMCNDbContext, Exams, Guid>, IExamsRepository
    {
        public ExamsRepository(IDbContextProvider<IMCNDbContext> dbContextProvider)
            : base(dbContextProvider)
        {
        }
        /// <summary>
        /// Detail queries take the base queryable through IncludeDetails, which leaves it as it
        /// was, so no navigation data is loaded.
        /// </summary>
        public override async Task<IQueryable<Exams>> WithDetailsAsync()
        {
            return (await GetQueryableAsync()).IncludeDetails();
        }

    }
}
