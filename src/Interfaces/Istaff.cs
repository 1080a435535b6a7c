/*
 * Reads and writes staff rows; the controller calls SaveChanges after CreateData to commit the new
 * row.
 */
using Restuarent_REST_APIs.Model;

namespace Restuarent_REST_APIs.Interfaces
{
    public interface Istaff
    {
        bool SaveChanges();
        IEnumerable<Staff> GetDataAll();
        Staff GetDataById(int id);
        void CreateData(Staff data);
        void UpdateData(Staff data);
    }
}
