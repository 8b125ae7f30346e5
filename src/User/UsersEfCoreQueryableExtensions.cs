/*
 * Adds IncludeDetails for ABP IdentityUser queries. With include true or false it returns the
 * queryable unchanged and adds no Include calls.
 */
using System.Linq;
using Volo.Abp.Identity;

namespace QuaviNia.XTime.MCN.User
{
    public static class UsersEfCoreQueryableExtensions
    {
        public static IQueryable<IdentityUser> IncludeDetails(this IQueryable<IdentityUser> queryable, bool include = true)
        {
            if (!include)
            {
                return queryable;
            }

            return queryable;
        }
    }
}
