/*
 * Adds IncludeDetails for Exams queries, and it returns the source queryable unchanged in every
 * case.
 */
using System.Linq;

namespace QuaviNia.XTime.MCN.Plan
{
    public static class ExamsEfCoreQueryableExtensions
    {
        public static IQueryable<Exams> IncludeDetails(this IQueryable<Exams> queryable, bool include = true)
        {
            if (!include)
            {
                return queryable;
            }

            return queryable;
        }
    }
}
