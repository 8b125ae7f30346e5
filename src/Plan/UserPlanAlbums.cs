/*
 * Entity without an Id; tests expect UserId and AlbumId together as its key.
 */
using System;
using Volo.Abp.Domain.Entities;

namespace QuaviNia.XTime.MCN.Plan
{
    public class UserPlanAlbums : Entity
    {
        public Guid UserId { get; set; }

        public Guid AlbumId { get; set; }
    }
}
