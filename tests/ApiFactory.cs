/*
 * Gives tests a running app plus two helpers. Add seeds rows through the app's own DbTables.
 * LoginAsync seeds a staff member with password 1234, logs in and returns a client that sends the
 * returned bearer token.
 */
using System.Net.Http.Headers;
using System.Net.Http.Json;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using Restuarent_REST_APIs.DbClasses;
using Restuarent_REST_APIs.Model;

namespace Restuarent_REST_APIs.Tests
{
    // Starts the real Program on a fresh SQLite file.
    public class ApiFactory : WebApplicationFactory<Program>
    {
        protected override void ConfigureWebHost(IWebHostBuilder builder)
        {
            // Each factory gets a new temp file, so every test starts with empty tables and tests
            // do not see each other's rows.
            builder.UseSetting("ConnectionStrings:DatabaseConnection", $"Data Source={Path.GetTempFileName()}");
        }

        // Puts in a row that comes from the POS, through the program's own DbTables.
        public T Add<T>(T row) where T : class
        {
            using var scope = Services.CreateScope();
            var db = scope.ServiceProvider.GetRequiredService<DbTables>();
            db.Add(row);
            db.SaveChanges();
            // Returned after SaveChanges, so callers can read the generated id, as the shift and
            // waiter tests do.
            return row;
        }

        public async Task<HttpClient> LoginAsync()
        {
            // Call this at most once per factory. A second call adds another staff with the same
            // password, which login rejects with 400, and no token comes back.
            Add(new Staff { staffcode = "S1", staffname = "Admin", userid = 1, date = DateTime.Today, pws = "1234" });
            var client = CreateClient();
            var response = await client.PostAsJsonAsync("api/staff/authenticate", "1234");
            var staff = await response.Content.ReadFromJsonAsync<Staff>();
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", staff!.token);
            return client;
        }
    }
}
