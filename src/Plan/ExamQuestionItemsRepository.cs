/*
 * Stores ExamQuestionItems with a Guid key through ABP's EF Core repository over IMCNDbContext.
 * The base class supplies the usual create, read, update and delete methods.
 */
using System;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using System.Linq;
using Volo.Abp.EntityFrameworkCore;
using QuaviNia.XTime.MCN.EntityFrameworkCore;
using QuaviNia.XTime.MCN.Plan;

namespace QuaviNia.XTime.MCN.Plan
{
    public class ExamQuestionItemsRepository : EfCoreRepository<IMCNDbContext, ExamQuestionItems, Guid>, IExamQuestionItemsRepository
    {
        public ExamQuestionItemsRepository(IDbContextProvider<IMCNDbContext> dbContextProvider)
            : base(dbContextProvider)
        {
        }
        /// <summary>
        /// Starts from the base queryable and passes it through IncludeDetails, which adds nothing.
        /// The result matches GetQueryableAsync.
        /// </summary>
        public override async Task<IQueryable<ExamQuestionItems>> WithDetailsAsync()
        {
            return (await GetQueryableAsync()).IncludeDetails();
        }

    }
}
