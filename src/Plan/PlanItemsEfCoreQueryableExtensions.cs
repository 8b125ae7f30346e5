/*
 * Defines IncludeDetails for PlanItems queries. It returns the queryable unchanged regardless of
 * the flag.
 */
using System.Linq;

namespace QuaviNia.XTime.MCN.Plan
{
    public static class PlanItemsEfCoreQueryableExtensions
    {
        public static IQueryable<PlanItems> IncludeDetails(this IQueryable<PlanItems> queryable, bool include = true)
        {
            if (!include)
            {
                return queryable;
            }

            return queryable;
        }
    }
}
