/*
 * Exercises the Plan repositories against a host's in-memory SQLite database. Guid-keyed entities
 * are inserted, got by id, listed and deleted, and keyless ones are found by predicates over their
 * key fields. A repeated composite key is refused. Repositories are passed as factories so that
 * each call gets a new one from the host, so reads never see rows that are tracked but unsaved.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using QuaviNia.XTime.MCN.Plan;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Domain.Repositories;
using Xunit;

namespace QuaviNia.XTime.MCN.Tests;

public class PlanTests
{
    [Fact]
    public async Task Albums_plans_and_items_are_stored_got_listed_and_deleted_by_id()
    {
        using var host = new MCNTestHost();

        // The method group converts to the factory because each interface derives from IRepository
        // of its entity and Guid.
        await StoreGetListAndDelete(host.Get<IPlanAlbumsRepository>, id => new PlanAlbums(id));
        await StoreGetListAndDelete(host.Get<IPlansRepository>, id => new Plans(id));
        await StoreGetListAndDelete(host.Get<IPlanItemsRepository>, id => new PlanItems(id));
    }

    /// <summary>
    /// Stores two rows, deletes one by id, then checks that the list holds only the other and that
    /// getting the deleted one throws. The three entity types live in separate tables, so one host
    /// serves all three calls.
    /// </summary>
    private static async Task StoreGetListAndDelete<TEntity>(Func<IRepository<TEntity, Guid>> repository, Func<Guid, TEntity> create)
        where TEntity : Entity<Guid>
    {
        var kept = await repository().InsertAsync(create(Guid.NewGuid()));
        var deleted = await repository().InsertAsync(create(Guid.NewGuid()));
        // The read goes through a new context, so it proves the row was saved and not merely
        // tracked.
        Assert.Equal(deleted.Id, (await repository().GetAsync(deleted.Id)).Id);

        await repository().DeleteAsync(deleted.Id);

        Assert.Equal([kept.Id], (await repository().GetListAsync(includeDetails: true)).Select(e => e.Id));
        await Assert.ThrowsAsync<EntityNotFoundException>(() => repository().GetAsync(deleted.Id));
    }

    [Fact]
    public async Task Item_infos_are_found_by_their_item()
    {
        using var host = new MCNTestHost();
        var itemId = Guid.NewGuid();
        // A decoy row with another item id makes FindAsync filter rather than return the only row.
        // Two matches would make its single-result query throw.
        await host.Get<IPlanItemInfosRepository>().InsertAsync(new PlanItemInfos { PlanItemId = Guid.NewGuid() });
        await host.Get<IPlanItemInfosRepository>().InsertAsync(new PlanItemInfos { PlanItemId = itemId });

        Assert.Equal(itemId, (await host.Get<IPlanItemInfosRepository>().FindAsync(e => e.PlanItemId == itemId)).PlanItemId);
    }

    [Fact]
    public async Task Progress_rows_are_found_by_their_key_fields_several_per_user()
    {
        using var host = new MCNTestHost();
        // Other serves as a second album, plan and item, so each pair of rows differs only in its
        // last key field.
        Guid user = Guid.NewGuid(), album = Guid.NewGuid(), plan = Guid.NewGuid(), item = Guid.NewGuid(), other = Guid.NewGuid();
        await host.Get<IUserPlanAlbumsRepository>().InsertAsync(new UserPlanAlbums { UserId = user, AlbumId = album });
        await host.Get<IUserPlanAlbumsRepository>().InsertAsync(new UserPlanAlbums { UserId = user, AlbumId = other });
        await host.Get<IUserPlansRepository>().InsertAsync(new UserPlans { UserId = user, AlbumId = album, PlanId = plan });
        await host.Get<IUserPlansRepository>().InsertAsync(new UserPlans { UserId = user, AlbumId = album, PlanId = other });
        await host.Get<IUserPlanItemsRepository>().InsertAsync(new UserPlanItems { UserId = user, AlbumId = album, PlanId = plan, ItemId = item });
        await host.Get<IUserPlanItemsRepository>().InsertAsync(new UserPlanItems { UserId = user, AlbumId = album, PlanId = plan, ItemId = other });

        Assert.NotNull(await host.Get<IUserPlanAlbumsRepository>().FindAsync(e => e.UserId == user && e.AlbumId == other));
        Assert.NotNull(await host.Get<IUserPlansRepository>().FindAsync(e => e.UserId == user && e.AlbumId == album && e.PlanId == other));
        Assert.NotNull(await host.Get<IUserPlanItemsRepository>().FindAsync(
            e => e.UserId == user && e.AlbumId == album && e.PlanId == plan && e.ItemId == other));
    }

    [Fact]
    public async Task Storing_the_same_progress_key_twice_fails_and_leaves_one_row()
    {
        using var host = new MCNTestHost();
        // Row uses one id in all four key fields, so two calls with the same id give identical
        // keys.
        UserPlanItems Row(Guid id) => new() { UserId = id, AlbumId = id, PlanId = id, ItemId = id };
        var id = Guid.NewGuid();
        await host.Get<IUserPlanItemsRepository>().InsertAsync(Row(id));

        // The second insert runs in a new context, so the database's primary key, not the change
        // tracker, turns it down.
        await Assert.ThrowsAsync<DbUpdateException>(() => host.Get<IUserPlanItemsRepository>().InsertAsync(Row(id)));
        // A fresh read finds one row, so the failed insert stored nothing.
        Assert.Single(await host.Get<IUserPlanItemsRepository>().GetListAsync());
    }

    [Fact]
    public async Task Exams_questions_question_items_and_histories_are_stored_and_read_back()
    {
        using var host = new MCNTestHost();

        await StoreAndReadBack(host.Get<IExamsRepository>, new Exams(Guid.NewGuid()));
        await StoreAndReadBack(host.Get<IExamQuestionsRepository>, new ExamQuestions(Guid.NewGuid()));
        await StoreAndReadBack(host.Get<IExamQuestionItemsRepository>, new ExamQuestionItems(Guid.NewGuid()));
        await StoreAndReadBack(host.Get<IUserExamHistoriesRepository>, new UserExamHistories(Guid.NewGuid()));
    }

    /// <summary>
    /// Expects the list to hold exactly this entity, which holds only while each type is stored
    /// once per host.
    /// </summary>
    private static async Task StoreAndReadBack<TEntity>(Func<IRepository<TEntity, Guid>> repository, TEntity entity)
        where TEntity : Entity<Guid>
    {
        await repository().InsertAsync(entity);

        Assert.Equal(entity.Id, (await repository().GetAsync(entity.Id)).Id);
        Assert.Equal([entity.Id], (await repository().GetListAsync(includeDetails: true)).Select(e => e.Id));
    }
}
