/*
 * Repository without a key type, so PlanItemInfos rows are found by predicates, not by id.
 */
using Volo.Abp.Domain.Repositories;

namespace QuaviNia.XTime.MCN.Plan
{
    public interface IPlanItemInfosRepository : IRepository<PlanItemInfos>
    {
    }
}
