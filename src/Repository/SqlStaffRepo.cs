/*
 * Wraps DbTables.Staff for reads and writes. Writes are only staged until SaveChanges runs on the
 * same context.
 */
using Restuarent_REST_APIs.DbClasses;
using Restuarent_REST_APIs.Interfaces;
using Restuarent_REST_APIs.Model;

namespace Restuarent_REST_APIs.Repository
{
    public class SqlStaffRepo : Istaff
    {
        private readonly DbTables _context;

        public SqlStaffRepo(DbTables context)
        {
            _context = context;
        }
        public void CreateData(Staff data)
        {
            if(data == null)
            {
                throw new ArgumentNullException(nameof(data));
            }
            // Only marks the entity as Added, so no row exists until SaveChanges runs.
            _context.Staff.Add(data);
        }

        public IEnumerable<Staff> GetDataAll()
        {
            return _context.Staff.ToList();
        }

        public Staff GetDataById(int id)
        {
            return _context.Staff.FirstOrDefault(p => p.id == id);
        }

        public bool SaveChanges()
        {
            // SaveChanges returns the count of rows written and throws on failure, so this returns
            // true whenever it returns at all.
            return (_context.SaveChanges() >= 0);
        }

        public void UpdateData(Staff data)
        {
        }
    }
}
