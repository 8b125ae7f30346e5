/*
 * Gives ExamQuestionItems queries an IncludeDetails step that returns the given queryable
 * unchanged whether include is true or false.
 */
using System.Linq;

namespace QuaviNia.XTime.MCN.Plan
{
    public static class ExamQuestionItemsEfCoreQueryableExtensions
    {
        public static IQueryable<ExamQuestionItems> IncludeDetails(this IQueryable<ExamQuestionItems> queryable, bool include = true)
        {
            if (!include)
            {
                return queryable;
            }

            return queryable;
        }
    }
}
