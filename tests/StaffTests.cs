/*
 * Exercises staff login, the bearer check, and staff create and read. The first test logs in
 * against a seeded row. It checks that the response hides the password, carries the token saved in
 * the database, and opens the protected list. It then adds a second staff with the same password
 * and expects login to fail. The other tests check 401 without a token, and that a created staff
 * can be fetched from its Location.
 */
using System.Net;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using Microsoft.Extensions.DependencyInjection;
using Restuarent_REST_APIs.DbClasses;
using Restuarent_REST_APIs.Dto.ReadDto;
using Restuarent_REST_APIs.Model;
using Xunit;

namespace Restuarent_REST_APIs.Tests
{
    public class StaffTests
    {
        [Fact]
        public async Task LoginGivesStoredTokenThatReadsStaff_WrongOrSharedPasswordIs400()
        {
            using var factory = new ApiFactory();
            // Seeded directly rather than through LoginAsync, so this is the only staff row and
            // Single below holds.
            factory.Add(new Staff { staffcode = "S1", staffname = "Admin", userid = 1, date = DateTime.Today, pws = "1234" });
            var client = factory.CreateClient();

            var wrong = await client.PostAsJsonAsync("api/staff/authenticate", "9999");
            Assert.Equal(HttpStatusCode.BadRequest, wrong.StatusCode);

            var response = await client.PostAsJsonAsync("api/staff/authenticate", "1234");
            var staff = await response.Content.ReadFromJsonAsync<Staff>();
            // The row was stored with pws 1234, yet the login response does not carry it.
            Assert.Null(staff!.pws);
            using (var scope = factory.Services.CreateScope())
            {
                Assert.Equal(staff.token, scope.ServiceProvider.GetRequiredService<DbTables>().Staff.Single().token);
            }

            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", staff.token);
            var all = await client.GetFromJsonAsync<List<StaffReadDto>>("api/staff");
            Assert.Equal("S1", Assert.Single(all!).staffcode);

            // Same password as S1, so the password no longer picks out one staff and login gives
            // 400.
            factory.Add(new Staff { staffcode = "S2", staffname = "Bob", userid = 1, date = DateTime.Today, pws = "1234" });
            var shared = await client.PostAsJsonAsync("api/staff/authenticate", "1234");
            Assert.Equal(HttpStatusCode.BadRequest, shared.StatusCode);
        }

        [Fact]
        public async Task CallWithoutTokenIs401()
        {
            using var factory = new ApiFactory();
            // With no Authorization header, [Authorize] answers 401.
            var response = await factory.CreateClient().GetAsync("api/staff");
            Assert.Equal(HttpStatusCode.Unauthorized, response.StatusCode);
        }

        [Fact]
        public async Task CreateThenGet_UnknownIs404()
        {
            using var factory = new ApiFactory();
            var client = await factory.LoginAsync();

            // LoginAsync's row is S1, so this becomes the second staff; id 99 below matches no
            // row.
            var created = await client.PostAsJsonAsync("api/staff", new Staff { staffcode = "S2", staffname = "Bob", userid = 1, date = DateTime.Today, pws = "5678" });
            Assert.Equal(HttpStatusCode.Created, created.StatusCode);
            var staff = await client.GetFromJsonAsync<StaffReadDto>(created.Headers.Location);
            Assert.Equal("Bob", staff!.staffname);

            Assert.Equal(HttpStatusCode.NotFound, (await client.GetAsync("api/staff/99")).StatusCode);
        }
    }
}
