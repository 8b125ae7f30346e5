/*
 * Supplies IncludeDetails for PlanAlbums queries. With include true or false it returns the
 * queryable untouched.
 */
using System.Linq;

namespace QuaviNia.XTime.MCN.Plan
{
    public static class PlanAlbumsEfCoreQueryableExtensions
    {
        public static IQueryable<PlanAlbums> IncludeDetails(this IQueryable<PlanAlbums> queryable, bool include = true)
        {
            if (!include)
            {
                return queryable;
            }

            return queryable;
        }
    }
}
