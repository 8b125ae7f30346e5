/*
 * Persists UserPlanItems through ABP's EF Core repository on IMCNDbContext. Because the base has
 * no key type, no id-based get or delete methods are inherited.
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
    public class UserPlanItemsRepository : EfCoreRepository<IMCNDbContext, UserPlanItems>, IUserPlanItemsRepository
    {
        public UserPlanItemsRepository(IDbContextProvider<IMCNDbContext> dbContextProvider)
            : base(dbContextProvider)
        {
        }
        /// <summary>
        /// Sends the base queryable through IncludeDetails. That step adds nothing, so results
        /// match a plain query.
        /// </summary>
        public override async Task<IQueryable<UserPlanItems>> WithDetailsAsync()
        {
            return (await GetQueryableAsync()).IncludeDetails();
        }

    }
}
