/*
 * Reads settings through the injected DbTables context.
 */
using Restuarent_REST_APIs.DbClasses;
using Restuarent_REST_APIs.Interfaces;
using Restuarent_REST_APIs.Model;

namespace Restuarent_REST_APIs.Repository
{
    public class SqlAppsettingRepo : Iappsettings
    {
        private readonly DbTables _context;

        public SqlAppsettingRepo(DbTables context)
        {
            _context = context;
        }

        public Appsettings GetDataFirst()
        {
            // Throws InvalidOperationException on an empty table. No order is given, so with
            // several rows the database decides which one comes first.
            return _context.Appsettings.First();
        }
    }
}
