/*
 * Guid-keyed repository for PlanItems, declaring no members of its own.
 */
using System;
using Volo.Abp.Domain.Repositories;

namespace QuaviNia.XTime.MCN.Plan
{
    public interface IPlanItemsRepository : IRepository<PlanItems, Guid>
    {
    }
}
