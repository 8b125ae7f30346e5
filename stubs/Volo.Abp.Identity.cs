// Stand-in for ABP's Volo.Abp.Identity.Domain and Volo.Abp.Identity.EntityFrameworkCore packages, which
// are not served here: the identity user, with only its user name, mapped to ABP's user table.
using System;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Domain.Entities;
using Volo.Abp.EntityFrameworkCore;
using Volo.Abp.Modularity;

namespace Volo.Abp.Identity
{
    public class IdentityUser : Entity<Guid>
    {
        public string UserName { get; private set; }

        public IdentityUser(Guid id, string userName)
            : base(id)
        {
            UserName = userName;
        }
    }
}

namespace Volo.Abp.Identity.EntityFrameworkCore
{
    [DependsOn(typeof(AbpEntityFrameworkCoreModule))]
    public class AbpIdentityEntityFrameworkCoreModule : AbpModule
    {
    }

    public static class IdentityDbContextModelBuilderExtensions
    {
        public static void ConfigureIdentity(this ModelBuilder builder)
        {
            builder.Entity<IdentityUser>(b => b.ToTable("AbpUsers"));
        }
    }
}
