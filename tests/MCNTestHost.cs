/*
 * Test host that starts the MCN EF Core module under ABP on SQLite, with connection strings from
 * an in-memory settings dictionary. The constructor builds one connection string per requested
 * name, holds the context's database open, and only then creates the schema. Scopes handed out by
 * Get are kept until Dispose, which closes them before the application and finally the held
 * connection.
 */
using System;
using System.Collections.Generic;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using QuaviNia.XTime.MCN.EntityFrameworkCore;
using Volo.Abp;
using Volo.Abp.EntityFrameworkCore;
using Volo.Abp.Modularity;

namespace QuaviNia.XTime.MCN.Tests;

[DependsOn(typeof(MCNEntityFrameworkCoreModule))]
public class MCNTestModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpDbContextOptions>(options => options.Configure(c => c.DbContextOptions.UseSqlite(c.ConnectionString)));
    }
}

/// <summary>
/// Starts the module as a host does, on its own SQLite database in memory. Each Get resolves from a
/// new scope, so each repository call works on a context of its own.
/// </summary>
public sealed class MCNTestHost : IDisposable
{
    private readonly IAbpApplicationWithInternalServiceProvider _application;
    private readonly List<IServiceScope> _scopes = new();
    /// <summary>
    /// A shared in-memory SQLite database exists only while some connection to it is open. The
    /// contexts open and close their own connections, so without this one the tables would vanish
    /// between calls.
    /// </summary>
    private readonly SqliteConnection _keepAlive;

    public MCNTestHost(params string[] connectionStringNames)
    {
        var settings = new Dictionary<string, string>();
        // With no names given, only Default is configured.
        foreach (var name in connectionStringNames.Length == 0 ? new[] { "Default" } : connectionStringNames)
        {
            // The Guid gives each name in each host a database of its own. For example, names
            // Default and MCN yield two separate in-memory databases.
            settings["ConnectionStrings:" + name] = $"Data Source={name}{Guid.NewGuid()};Mode=Memory;Cache=Shared";
        }

        // The replaced configuration keeps connection strings from any settings file out of the
        // test.
        _application = AbpApplicationFactory.Create<MCNTestModule>(options =>
            options.Services.ReplaceConfiguration(new ConfigurationBuilder().AddInMemoryCollection(settings).Build()));
        _application.Initialize();
        var database = Get<MCNDbContext>().Database;
        // Uses the context's own connection string so it holds exactly the database the context
        // resolved, for example the MCN one when that name is configured.
        _keepAlive = new SqliteConnection(database.GetConnectionString());
        _keepAlive.Open();
        // This must follow Open: created tables would otherwise be lost when EnsureCreated closes
        // its connection.
        database.EnsureCreated();
    }

    public T Get<T>() where T : notnull => (T)Get(typeof(T));

    public object Get(Type serviceType)
    {
        var scope = _application.ServiceProvider.CreateScope();
        // Scopes are only collected here and are disposed together with the host, so the list
        // grows with each Get.
        _scopes.Add(scope);
        return scope.ServiceProvider.GetRequiredService(serviceType);
    }

    public void Dispose()
    {
        // Scopes, and with them their contexts, go first. The keep-alive connection closes last,
        // which drops the database.
        _scopes.ForEach(scope => scope.Dispose());
        _application.Dispose();
        _keepAlive.Dispose();
    }
}
