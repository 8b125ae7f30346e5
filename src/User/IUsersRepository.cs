/*
 * Repository over IdentityUser without its Guid key type, so there is no GetAsync by id.
 */
using Volo.Abp.Domain.Repositories;
using Volo.Abp.Identity;

namespace QuaviNia.XTime.MCN.User
{
    public interface IUsersRepository : IRepository<IdentityUser>
    {
    }
}
