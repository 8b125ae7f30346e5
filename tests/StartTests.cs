/*
 * Checks that, for every repository class in the MCNDbContext assembly, the container hands out
 * that exact class for its own interface and for its generic repository interfaces.
 */
using System.Linq;
using QuaviNia.XTime.MCN.EntityFrameworkCore;
using Volo.Abp.Domain.Repositories;
using Xunit;

namespace QuaviNia.XTime.MCN.Tests;

public class StartTests
{
    [Fact]
    public void Each_repository_interface_and_entity_repository_resolves_to_its_class()
    {
        using var host = new MCNTestHost();
        var repositoryClasses = typeof(MCNDbContext).Assembly.GetTypes()
            .Where(t => t.IsClass && t.Name.EndsWith("Repository")).ToList();

        // Thirteen classes match the thirteen repository interfaces, so adding or removing one
        // changes this count.
        Assert.Equal(13, repositoryClasses.Count);
        foreach (var repositoryClass in repositoryClasses)
        {
            // Matches the interface named "I" plus the class name, and the generic IRepository
            // interfaces from ABP's repositories namespace.
            foreach (var serviceType in repositoryClass.GetInterfaces().Where(i => i.Name == "I" + repositoryClass.Name
                         || i.IsGenericType && i.Namespace == typeof(IRepository<>).Namespace))
            {
                Assert.IsType(repositoryClass, host.Get(serviceType));
            }
        }
    }
}
