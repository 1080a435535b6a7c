/*
 * Entity Framework Core context with one DbSet each for waiters, staff, shifts and app settings;
 * the tests resolve it from the service container to seed and inspect rows.
 */
using Microsoft.EntityFrameworkCore;
using Restuarent_REST_APIs.Model;

namespace Restuarent_REST_APIs.DbClasses
{
    public class DbTables : DbContext
    {
        public DbTables(DbContextOptions<DbTables> options) : base(options)
        {
        }

        public DbSet<Waiters> Waiters { get; set; }
        public DbSet<Staff> Staff { get; set; }
        public DbSet<Shift> Shift { get; set; }
        public DbSet<Appsettings> Appsettings { get; set; }
    }
}
