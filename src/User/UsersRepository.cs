/*
 * Gives EF Core access to ABP IdentityUser rows through IMCNDbContext with a keyless base
 * repository. WithDetailsAsync is not overridden, so it keeps the base behaviour.
 */
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;
using Volo.Abp.Identity;
using QuaviNia.XTime.MCN.EntityFrameworkCore;

namespace QuaviNia.XTime.MCN.User
{
    public class UsersRepository : EfCoreRepository<IMCNDbContext, IdentityUser>, IUsersRepository
    {
        public UsersRepository(IDbContextProvider<IMCNDbContext> dbContextProvider)
            : base(dbContextProvider)
        {
        }
    }
}
