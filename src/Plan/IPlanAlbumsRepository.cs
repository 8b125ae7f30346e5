/*
 * Repository of PlanAlbums keyed by Guid, adding nothing to IRepository.
 */
using System;
using Volo.Abp.Domain.Repositories;

namespace QuaviNia.XTime.MCN.Plan
{
    public interface IPlanAlbumsRepository : IRepository<PlanAlbums, Guid>
    {
    }
}
