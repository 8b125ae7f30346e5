/*
 * Handles UserPlans through ABP's keyless EF Core repository over IMCNDbContext. Entity-level
 * methods work, but no find-by-id or delete-by-id methods come from the base.
 */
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
    public class UserPlansRepository : EfCoreRepository<IMCNDbContext, UserPlans>, IUserPlansRepository
    {
        public UserPlansRepository(IDbContextProvider<IMCNDbContext> dbContextProvider)
            : base(dbContextProvider)
        {
        }
        /// <summary>
        /// IncludeDetails leaves the queryable as it is, so detailed reads load no related data.
        /// </summary>
        public override async Task<IQueryable<UserPlans>> WithDetailsAsync()
        {
            return (await GetQueryableAsync()).IncludeDetails();
        }

    }
}
