/*
 * Repository of UserPlans without a key type, so it has no GetAsync or DeleteAsync.
 */
using Volo.Abp.Domain.Repositories;

namespace QuaviNia.XTime.MCN.Plan
{
    public interface IUserPlansRepository : IRepository<UserPlans>
    {
    }
}
