/*
 * Entity made of a Guid Id alone, given at construction.
 */
using System;
using Volo.Abp.Domain.Entities;

namespace QuaviNia.XTime.MCN.Plan
{
    public class Plans : Entity<Guid>
    {
        public Plans(Guid id)
            : base(id)
        {
        }
    }
}
