/*
 * Entity without an Id; tests expect its key to be UserId, AlbumId, PlanId and ItemId combined.
 */
using System;
using Volo.Abp.Domain.Entities;

namespace QuaviNia.XTime.MCN.Plan
{
    public class UserPlanItems : Entity
    {
        public Guid UserId { get; set; }

        public Guid AlbumId { get; set; }

        public Guid PlanId { get; set; }

        public Guid ItemId { get; set; }
    }
}
