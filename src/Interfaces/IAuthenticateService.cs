/*
 * Turns a password into the Staff it belongs to; the controller treats null as a failed login.
 */
using Restuarent_REST_APIs.Model;

namespace Restuarent_REST_APIs.Interfaces
{
    public interface IAuthenticateService
    {
        Staff Authenticate(string Password);
    }
}
