/*
 * Defines IncludeDetails for UserPlans queries, which returns the queryable unchanged in every
 * case.
 */
using System.Linq;

namespace QuaviNia.XTime.MCN.Plan
{
    public static class UserPlansEfCoreQueryableExtensions
    {
        public static IQueryable<UserPlans> IncludeDetails(this IQueryable<UserPlans> queryable, bool include = true)
        {
            if (!include)
            {
                return queryable;
            }

            return queryable;
        }
    }
}
