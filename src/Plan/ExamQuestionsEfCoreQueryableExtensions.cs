/*
 * Gives ExamQuestions queries an IncludeDetails hook. Both branches return the queryable as passed
 * in, so no related data is loaded.
 */
using System.Linq;

namespace QuaviNia.XTime.MCN.Plan
{
    public static class ExamQuestionsEfCoreQueryableExtensions
    {
        public static IQueryable<ExamQuestions> IncludeDetails(this IQueryable<ExamQuestions> queryable, bool include = true)
        {
            if (!include)
            {
                return queryable;
            }

            return queryable;
        }
    }
}
