/*
 * Supplies IncludeDetails for UserPlanAlbums queries. Both paths return the incoming queryable
 * with nothing added.
 */
using System.Linq;

namespace QuaviNia.XTime.MCN.Plan
{
    public static class UserPlanAlbumsEfCoreQueryableExtensions
    {
        public static IQueryable<UserPlanAlbums> IncludeDetails(this IQueryable<UserPlanAlbums> queryable, bool include = true)
        {
            if (!include)
            {
                return queryable;
            }

            return queryable;
        }
    }
}
