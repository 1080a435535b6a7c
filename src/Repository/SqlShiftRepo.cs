/*
 * Looks up single Shift rows through the injected scoped DbTables context.
 */
using Restuarent_REST_APIs.DbClasses;
using Restuarent_REST_APIs.Interfaces;
using Restuarent_REST_APIs.Model;

namespace Restuarent_REST_APIs.Repository
{
    public partial class SqlShiftRepo : Ishift
    {
        private readonly DbTables _context;
        public SqlShiftRepo(DbTables context)
        {
            _context = context;
        }

        public Shift GetDataByCid(int cid)
        {
            // Returns null when no row has this CID, and an unspecified row when several do.
            return _context.Shift.FirstOrDefault(p => p.CID == cid);
        }

        public Shift GetDataById(int id)
        {
            // Returns null when the id is absent.
            return _context.Shift.FirstOrDefault(p => p.id== id);
        }
    }
}
