// Stand-in for SQL Server, which cannot run here: UseSqlServer hands the connection string on to SQLite.
namespace Microsoft.EntityFrameworkCore
{
    public static class SqlServerDbContextOptionsExtensions
    {
        public static DbContextOptionsBuilder UseSqlServer(this DbContextOptionsBuilder optionsBuilder, string? connectionString)
        {
            return optionsBuilder.UseSqlite(connectionString);
        }
    }
}
