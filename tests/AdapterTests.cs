/*
 * Checks that contexts from DbContextFactoryAdapter over a pooled in-memory factory are Shop
 * instances, and that a saved item is read back through a second context.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Pelleren.Extensions.Databases.SqlServer;
using Xunit;

public class Item { public int Id { get; set; } }

public class Shop(DbContextOptions<Shop> o) : DbContext(o) { public DbSet<Item> Items { get; set; } }

public class AdapterTests
{
    [Fact]
    public void ServesTheTypedContext()
    {
        var factory = new DbContextFactoryAdapter<Shop>(new PooledDbContextFactory<Shop>(
            new DbContextOptionsBuilder<Shop>().UseInMemoryDatabase("shop").Options));
        var db = factory.CreateDbContext();
        // Assert.IsType returns the value cast to Shop, so Items is reachable.
        Assert.IsType<Shop>(db).Items.Add(new Item());
        db.SaveChanges();
        // Both contexts use the in-memory database named "shop", so the row saved above is seen
        // here.
        Assert.Single(factory.CreateDbContext().Set<Item>());
    }
}
