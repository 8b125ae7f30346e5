/*
 * Guid-keyed entity with no data besides its Id.
 */
using System;
using Volo.Abp.Domain.Entities;

namespace QuaviNia.XTime.MCN.Plan
{
    public class PlanItems : Entity<Guid>
    {
        public PlanItems(Guid id)
            : base(id)
        {
        }
    }
}
