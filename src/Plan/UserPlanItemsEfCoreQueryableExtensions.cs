/*
 * Provides IncludeDetails for UserPlanItems queries. It hands back the given queryable unchanged
 * whatever the flag.
 */
using System.Linq;

namespace QuaviNia.XTime.MCN.Plan
{
    public static class UserPlanItemsEfCoreQueryableExtensions
    {
        public static IQueryable<UserPlanItems> IncludeDetails(this IQueryable<UserPlanItems> queryable, bool include = true)
        {
            if (!include)
            {
                return queryable;
            }

            return queryable;
        }
    }
}
