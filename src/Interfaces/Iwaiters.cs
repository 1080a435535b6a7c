/*
 * Reads and writes waiter rows; the controller follows each CreateData or UpdateData with
 * SaveChanges.
 */
using Restuarent_REST_APIs.Model;

namespace Restuarent_REST_APIs.Interfaces
{
    public interface Iwaiters
    {
        bool SaveChanges();
        IEnumerable<Waiters> GetDataAll();
        Waiters GetDataById(int id);
        void CreateData(Waiters data);
        void UpdateData(Waiters data);
    }
}
