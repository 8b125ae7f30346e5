/*
 * Checks two storage rules through a fresh MCNTestHost per test: a duplicate UserInfos for the
 * same UserId is rejected on save, and IdentityUser rows written through MCNDbContext are returned
 * by IUsersRepository.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using QuaviNia.XTime.MCN.EntityFrameworkCore;
using QuaviNia.XTime.MCN.User;
using Volo.Abp.Identity;
using Xunit;

namespace QuaviNia.XTime.MCN.Tests;

public class UserTests
{
    [Fact]
    public async Task Each_user_has_one_profile_and_a_second_fails()
    {
        // The host is disposed at the end of the test by the using declaration.
        using var host = new MCNTestHost();
        Guid user = Guid.NewGuid(), otherUser = Guid.NewGuid();
        await host.Get<IUserInfosRepository>().InsertAsync(new UserInfos { UserId = user });
        await host.Get<IUserInfosRepository>().InsertAsync(new UserInfos { UserId = otherUser });

        // The repeated UserId must fail with DbUpdateException; the next lines check the failed
        // insert left the first profile and exactly two rows.
        await Assert.ThrowsAsync<DbUpdateException>(() => host.Get<IUserInfosRepository>().InsertAsync(new UserInfos { UserId = user }));
        Assert.NotNull(await host.Get<IUserInfosRepository>().FindAsync(e => e.UserId == user));
        Assert.Equal(2, (await host.Get<IUserInfosRepository>().GetListAsync()).Count);
    }

    [Fact]
    public async Task Users_stored_in_AbpUsers_are_read_through_the_MCN_context()
    {
        using var host = new MCNTestHost();
        var dbContext = host.Get<MCNDbContext>();
        dbContext.Set<IdentityUser>().AddRange(new IdentityUser(Guid.NewGuid(), "alice"), new IdentityUser(Guid.NewGuid(), "bob"));
        await dbContext.SaveChangesAsync();

        // Order() sorts the names so the check does not depend on the order the repository returns
        // them in.
        Assert.Equal(["alice", "bob"], (await host.Get<IUsersRepository>().GetListAsync()).Select(u => u.UserName).Order());
        Assert.NotNull(await host.Get<IUsersRepository>().FindAsync(u => u.UserName == "bob"));
    }
}
