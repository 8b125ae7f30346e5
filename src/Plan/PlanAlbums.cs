/*
 * Entity carrying only the Guid Id passed to its constructor.
 */
using System;
using Volo.Abp.Domain.Entities;

namespace QuaviNia.XTime.MCN.Plan
{
    public class PlanAlbums : Entity<Guid>
    {
        public PlanAlbums(Guid id)
            : base(id)
        {
        }
    }
}
