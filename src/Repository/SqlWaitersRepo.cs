using Restuarent_REST_APIs.DbClasses;
using Restuarent_REST_APIs.Interfaces;
using Restuarent_REST_APIs.Model;

namespace Restuarent_REST_APIs.Repository
{
    // SqLserver k connection of controller k repo mein sab pari rahi ha
    // or in class ko inject karay k lie propram.cs file mein
    public class SqlWaitersRepo : Iwaiters
    {
        private readonly DbTables _context;

        public SqlWaitersRepo(DbTables context)
        {
            _context = context;
        }
        /// <summary>
        /// This only queues the insert; the row is written by a later SaveChanges on the same
        /// context.
        /// </summary>
        public void CreateData(Waiters data)
        {
            if(data == null)
            {
                throw new ArgumentNullException(nameof(data));
            }
            _context.Waiters.Add(data);
        }

        public IEnumerable<Waiters> GetDataAll()
        {
            return _context.Waiters.ToList();
        }

        /// <summary>
        /// Returns null for an unknown id, so callers must handle that case.
        /// </summary>
        public Waiters GetDataById(int id)
        {
            return _context.Waiters.FirstOrDefault(p => p.id == id);
        }

        /// <summary>
        /// The row count is never negative, so this is true on any call that doesn't throw,
        /// including one with zero changes.
        /// </summary>
        public bool SaveChanges()
        {
            return (_context.SaveChanges() >= 0); // YHa sy hum ny save changes wali condition ko check kia ha 
        }

        public void UpdateData(Waiters data)
        {
        }
    }
}
