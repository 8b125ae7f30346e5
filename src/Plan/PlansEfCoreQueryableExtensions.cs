/*
 * Adds an IncludeDetails step for Plans queries that returns the source queryable unchanged in
 * both branches.
 */
using System.Linq;

namespace QuaviNia.XTime.MCN.Plan
{
    public static class PlansEfCoreQueryableExtensions
    {
        public static IQueryable<Plans> IncludeDetails(this IQueryable<Plans> queryable, bool include = true)
        {
            if (!include)
            {
                return queryable;
            }

            return queryable;
        }
    }
}
