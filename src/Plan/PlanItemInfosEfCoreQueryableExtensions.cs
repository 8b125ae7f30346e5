/*
 * Provides IncludeDetails for PlanItemInfos queries. Either branch returns the incoming queryable
 * with nothing added.
 */
using System.Linq;

namespace QuaviNia.XTime.MCN.Plan
{
    public static class PlanItemInfosEfCoreQueryableExtensions
    {
        public static IQueryable<PlanItemInfos> IncludeDetails(this IQueryable<PlanItemInfos> queryable, bool include = true)
        {
            if (!include)
            {
                return queryable;
            }

            return queryable;
        }
    }
}
