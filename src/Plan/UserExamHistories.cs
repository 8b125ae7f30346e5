/*
 * Entity whose only member is the Guid Id it is built with.
 */
using System;
using Volo.Abp.Domain.Entities;

namespace QuaviNia.XTime.MCN.Plan
{
    public class UserExamHistories : Entity<Guid>
    {
        public UserExamHistories(Guid id)
            : base(id)
        {
        }
    }
}
