/*
 * Logs a staff member in by password alone and issues a JWT that lasts two days. Authenticate
 * accepts only a single Staff row whose pws matches. It signs a token naming that row's staffcode
 * with the AppSettings key that Program.cs validates against. It then saves the token on the row
 * and returns the row with pws cleared, or returns null.
 */
using Microsoft.Extensions.Options;
using Microsoft.IdentityModel.Tokens;
using Restuarent_REST_APIs.DbClasses;
using Restuarent_REST_APIs.Interfaces;
using Restuarent_REST_APIs.Model;
using System.IdentityModel.Tokens.Jwt;
using System.Linq;
using System.Security.Claims;
using System.Text;

namespace Restuarent_REST_APIs.service
{
    public class AauthenticateService : IAuthenticateService
    {
        private readonly Auth_AppSettings _appSettings;
        private readonly DbTables _context;
        private readonly Istaff _repository;
        
        public AauthenticateService(IOptions<Auth_AppSettings> appSettings,DbTables context,Istaff repository)
        {
            _context = context;
            _appSettings = appSettings.Value;
            _repository = repository;
        }
        public Staff Authenticate(string Password)
        {
            // Take(2) is enough to tell none, one and several matches apart.
            var _users = _context.Staff.Where(x => x.pws== Password).Take(2).ToList();
            // A password shared by two staff counts as no match.
            var _user = _users.Count == 1 ? _users[0] : null;
            if (_user == null)
            {
                return null;
            }
            else
            {
                var Tokenhandler = new JwtSecurityTokenHandler();
                var Key = Encoding.ASCII.GetBytes(_appSettings.Key);
                var Tokendescriptor = new SecurityTokenDescriptor
                {
                    Subject = new ClaimsIdentity(new Claim[]
                    {
                        new Claim(ClaimTypes.Name,_user.staffcode), 
                        new Claim(ClaimTypes.Role,"user"),
                        new Claim(ClaimTypes.Version,"1.0")
                    }),
                    Expires = DateTime.UtcNow.AddDays(2),
                    SigningCredentials = new SigningCredentials(new SymmetricSecurityKey(Key), SecurityAlgorithms.HmacSha256Signature)
                };
                var Token = Tokenhandler.CreateToken(Tokendescriptor);
                _user.token = Tokenhandler.WriteToken(Token);
                _repository.UpdateData(_user);
                // _user is tracked by the scoped DbTables that this repository shares, so this
                // call writes the new token.
                _repository.SaveChanges();
                // Clearing pws after saving keeps the stored value. If this line moved above
                // SaveChanges, null would be written instead.
                _user.pws = null;
                return _user;
            }
        }
    }
}
