/*
 * Holds the AppSettings Key, whose ASCII bytes sign and validate JWTs.
 */
namespace Restuarent_REST_APIs.Model
{
    public class Auth_AppSettings
    {
        public string Key { get; set; }
    }
}
