/*
 * Exposes a typed EF Core context factory through the base DbContext factory interface, so code
 * that needs only DbContext can create contexts through the wrapped factory.
 */
using Microsoft.EntityFrameworkCore;
using System.Linq.Expressions;

namespace Pelleren.Extensions.Databases.SqlServer;

[System.Diagnostics.CodeAnalysis.RequiresUnreferencedCode("EF Core isn't fully compatible with trimming.")]
[System.Diagnostics.CodeAnalysis.RequiresDynamicCode("EF Core isn't fully compatible with NativeAOT.")]
public class DbContextFactoryAdapter<TContext> : IDbContextFactory<DbContext> where TContext : DbContext
{
    private readonly IDbContextFactory<TContext> _innerFactory;

    public DbContextFactoryAdapter(IDbContextFactory<TContext> innerFactory)
    {
        _innerFactory = innerFactory;
    }

    /// <summary>
    /// Each call is forwarded to the inner factory, and its TContext is returned as DbContext.
    /// </summary>
    public DbContext CreateDbContext() => _innerFactory.CreateDbContext();
}
