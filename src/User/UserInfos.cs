/*
 * Entity with no Id member; tests expect UserId as its key.
 */
using System;
using Volo.Abp.Domain.Entities;

namespace QuaviNia.XTime.MCN.User
{
    public class UserInfos : Entity
    {
        public Guid UserId { get; set; }
    }
}
