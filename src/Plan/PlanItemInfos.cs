/*
 * Entity with no Id of its own; tests expect PlanItemId as its key.
 */
using System;
using Volo.Abp.Domain.Entities;

namespace QuaviNia.XTime.MCN.Plan
{
    public class PlanItemInfos : Entity
    {
        public Guid PlanItemId { get; set; }
    }
}
