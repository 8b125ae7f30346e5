/*
 * Entity whose only data is the Guid Id its constructor receives.
 */
using System;
using Volo.Abp.Domain.Entities;

namespace QuaviNia.XTime.MCN.Plan
{
    public class ExamQuestionItems : Entity<Guid>
    {
        public ExamQuestionItems(Guid id)
            : base(id)
        {
        }
    }
}
