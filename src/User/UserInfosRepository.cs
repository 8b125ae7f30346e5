/*
 * Stores UserInfos through ABP's EF Core repository on IMCNDbContext. The base class takes no key
 * type, so it provides no id-based lookups or deletes.
 */
using System;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using System.Linq;
using Volo.Abp.EntityFrameworkCore;
using QuaviNia.XTime.MCN.EntityFrameworkCore;
using QuaviNia.XTime.MCN.User;

namespace QuaviNia.XTime.MCN.User
{
    public class UserInfosRepository : EfCoreRepository<IMCNDbContext, UserInfos>, IUserInfosRepository
    {
        public UserInfosRepository(IDbContextProvider<IMCNDbContext> dbContextProvider)
            : base(dbContextProvider)
        {
        }
        /// <summary>
        /// Detail reads pass the base queryable through IncludeDetails, which adds no related data.
        /// The result matches GetQueryableAsync.
        /// </summary>
        public override async Task<IQueryable<UserInfos>> WithDetailsAsync()
        {
            return (await GetQueryableAsync()).IncludeDetails();
        }

    }
}
