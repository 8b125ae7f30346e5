/*
 * Gives UserInfos queries an IncludeDetails step that returns the input queryable in both
 * branches.
 */
using System.Linq;

namespace QuaviNia.XTime.MCN.User
{
    public static class UserInfosEfCoreQueryableExtensions
    {
        public static IQueryable<UserInfos> IncludeDetails(this IQueryable<UserInfos> queryable, bool include = true)
        {
            if (!include)
            {
                return queryable;
            }

            return queryable;
        }
    }
}
