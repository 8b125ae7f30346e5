// An example host: an ABP application that loads the MCN EF Core module on a SQLite file, stores a row
// in each table through the module's repositories and reads it back.
using System;
using System.IO;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using QuaviNia.XTime.MCN.EntityFrameworkCore;
using QuaviNia.XTime.MCN.Plan;
using QuaviNia.XTime.MCN.User;
using Volo.Abp;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.EntityFrameworkCore;
using Volo.Abp.Identity;
using Volo.Abp.Modularity;

// The configuration and the database file sit beside the program, wherever it is started from.
Directory.SetCurrentDirectory(AppContext.BaseDirectory);
// Creating the application configures ExampleModule and the modules it depends on. Initialize then
// builds the service provider used below.
using var application = AbpApplicationFactory.Create<ExampleModule>();
application.Initialize();
// One scope serves the whole run: the context here and every repository below are resolved from
// it.
using var scope = application.ServiceProvider.CreateScope();
var dbContext = scope.ServiceProvider.GetRequiredService<MCNDbContext>();
// Dropping the file first makes each run start from empty tables. EnsureCreated alone leaves an
// existing database as it is, even when its tables no longer match the model.
dbContext.Database.EnsureDeleted();
dbContext.Database.EnsureCreated();

// Resolves any service type from the run's scope, not only repositories.
T Repository<T>() => scope.ServiceProvider.GetRequiredService<T>();
// Prefixes each line with the table the context maps TEntity to, padded to 21 characters so the
// reads line up. FindEntityType gives null for a type the model does not map, so only mapped
// entity types may be passed.
void Print<TEntity>(string read) =>
    Console.WriteLine($"{dbContext.Model.FindEntityType(typeof(TEntity))!.GetTableName(),-21} {read}");
// For Guid-keyed entities, lists every row with details and gets the one with the given id, then
// prints the row count and the id read back. GetAsync throws when no row has that id.
async Task ReadById<TEntity>(IRepository<TEntity, Guid> repository, Guid id) where TEntity : Entity<Guid> =>
    Print<TEntity>($"{(await repository.GetListAsync(includeDetails: true)).Count} listed; got {(await repository.GetAsync(id)).Id}");

// The user goes in first because its Id, taken from the stored entity, fills UserId in the rows
// that follow. Album, plan and item ids feed the progress rows the same way.
var user = await Repository<IUsersRepository>().InsertAsync(new IdentityUser(Guid.NewGuid(), "alice"));
await Repository<IUserInfosRepository>().InsertAsync(new UserInfos { UserId = user.Id });
var album = await Repository<IPlanAlbumsRepository>().InsertAsync(new PlanAlbums(Guid.NewGuid()));
var plan = await Repository<IPlansRepository>().InsertAsync(new Plans(Guid.NewGuid()));
var item = await Repository<IPlanItemsRepository>().InsertAsync(new PlanItems(Guid.NewGuid()));
await Repository<IPlanItemInfosRepository>().InsertAsync(new PlanItemInfos { PlanItemId = item.Id });
await Repository<IUserPlanAlbumsRepository>().InsertAsync(new UserPlanAlbums { UserId = user.Id, AlbumId = album.Id });
await Repository<IUserPlansRepository>().InsertAsync(new UserPlans { UserId = user.Id, AlbumId = album.Id, PlanId = plan.Id });
// Kept so it can be stored a second time at the end.
var itemProgress = await Repository<IUserPlanItemsRepository>().InsertAsync(
    new UserPlanItems { UserId = user.Id, AlbumId = album.Id, PlanId = plan.Id, ItemId = item.Id });
var exam = await Repository<IExamsRepository>().InsertAsync(new Exams(Guid.NewGuid()));
var question = await Repository<IExamQuestionsRepository>().InsertAsync(new ExamQuestions(Guid.NewGuid()));
var questionItem = await Repository<IExamQuestionItemsRepository>().InsertAsync(new ExamQuestionItems(Guid.NewGuid()));
var history = await Repository<IUserExamHistoriesRepository>().InsertAsync(new UserExamHistories(Guid.NewGuid()));

foreach (var read in await Repository<IUsersRepository>().GetListAsync(includeDetails: true))
{
    Print<IdentityUser>($"{read.UserName} {read.Id}");
}
// Entities without a single Id are read with FindAsync over their key fields. FindAsync gives null
// when nothing matches, which the rows stored above rule out.
Print<UserInfos>($"profile of {(await Repository<IUserInfosRepository>().FindAsync(e => e.UserId == user.Id))!.UserId}");
await ReadById(Repository<IPlanAlbumsRepository>(), album.Id);
await ReadById(Repository<IPlansRepository>(), plan.Id);
await ReadById(Repository<IPlanItemsRepository>(), item.Id);
Print<PlanItemInfos>($"info of {(await Repository<IPlanItemInfosRepository>().FindAsync(e => e.PlanItemId == item.Id))!.PlanItemId}");
Print<UserPlanAlbums>($"album {(await Repository<IUserPlanAlbumsRepository>().FindAsync(
    e => e.UserId == user.Id && e.AlbumId == album.Id))!.AlbumId}");
Print<UserPlans>($"plan {(await Repository<IUserPlansRepository>().FindAsync(
    e => e.UserId == user.Id && e.AlbumId == album.Id && e.PlanId == plan.Id))!.PlanId}");
Print<UserPlanItems>($"item {(await Repository<IUserPlanItemsRepository>().FindAsync(
    e => e.UserId == user.Id && e.AlbumId == album.Id && e.PlanId == plan.Id && e.ItemId == item.Id))!.ItemId}");
await ReadById(Repository<IExamsRepository>(), exam.Id);
await ReadById(Repository<IExamQuestionsRepository>(), question.Id);
await ReadById(Repository<IExamQuestionItemsRepository>(), questionItem.Id);
await ReadById(Repository<IUserExamHistoriesRepository>(), history.Id);

try
{
    // This stores the same key fields again, so the database refuses the row. The printed message
    // comes from the provider's exception wrapped inside the DbUpdateException.
    await Repository<IUserPlanItemsRepository>().InsertAsync(itemProgress);
}
catch (DbUpdateException exception)
{
    Print<UserPlanItems>($"stored again: {exception.InnerException!.Message}");
}

/// <summary>
/// Depending on the MCN EF Core module makes ABP load and configure that module, and what it
/// depends on, before this one.
/// </summary>
[DependsOn(typeof(MCNEntityFrameworkCoreModule))]
public class ExampleModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        // Every context is set to SQLite, using the connection string resolved for that context.
        Configure<AbpDbContextOptions>(options => options.Configure(c => c.DbContextOptions.UseSqlite(c.ConnectionString)));
    }
}
