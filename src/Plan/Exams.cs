/*
 * Guid-keyed entity with no fields beyond the Id it is given.
 */
using System;
using Volo.Abp.Domain.Entities;

namespace QuaviNia.XTime.MCN.Plan
{
    public class Exams : Entity<Guid>
    {
        public Exams(Guid id)
            : base(id)
        {
        }
    }
}
