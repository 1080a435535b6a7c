/*
 * Looks up one shift either by its id or by its cid value.
 */
using Restuarent_REST_APIs.Model;

namespace Restuarent_REST_APIs.Interfaces
{
    public interface Ishift
    {
        Shift GetDataById(int id);
        Shift GetDataByCid(int cid);
    }
}
