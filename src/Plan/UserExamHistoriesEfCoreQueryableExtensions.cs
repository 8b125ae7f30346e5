/*
 * Gives UserExamHistories queries an IncludeDetails hook that returns the same queryable whether
 * include is true or false.
 */
using System.Linq;

namespace QuaviNia.XTime.MCN.Plan
{
    public static class UserExamHistoriesEfCoreQueryableExtensions
    {
        public static IQueryable<UserExamHistories> IncludeDetails(this IQueryable<UserExamHistories> queryable, bool include = true)
        {
            if (!include)
            {
                return queryable;
            }

            return queryable;
        }
    }
}
