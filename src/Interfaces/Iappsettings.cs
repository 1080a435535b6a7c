/*
 * Gives access to the app settings row that the settings endpoint returns.
 */
using Restuarent_REST_APIs.Model;

namespace Restuarent_REST_APIs.Interfaces
{
    public interface Iappsettings
    {
        Appsettings GetDataFirst();
    }
}
