// Stand-in for the EF Core layer of the program's Site module, which is not in this repository.
// Nothing here says which tables Site maps, so ConfigureSite maps none.
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Modularity;

namespace QuaviNia.XTime.Site.EntityFrameworkCore;

public class SiteEntityFrameworkCoreModule : AbpModule
{
}

public static class SiteDbContextModelCreatingExtensions
{
    public static void ConfigureSite(this ModelBuilder builder)
    {
    }
}
