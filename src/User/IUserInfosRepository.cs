/*
 * Repository for UserInfos with no key type, so rows are found by predicate.
 */
using Volo.Abp.Domain.Repositories;

namespace QuaviNia.XTime.MCN.User
{
    public interface IUserInfosRepository : IRepository<UserInfos>
    {
    }
}
