/*
 * Entity holding only a Guid Id, set through its constructor.
 */
using System;
using Volo.Abp.Domain.Entities;

namespace QuaviNia.XTime.MCN.Plan
{
    public class ExamQuestions : Entity<Guid>
    {
        public ExamQuestions(Guid id)
            : base(id)
        {
        }
    }
}
