using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;

namespace Restuarent_REST_APIs.Tests
{
    // Starts the real Program on a fresh SQLite file.
    public class ApiFactory : WebApplicationFactory<Program>
    {
        protected override void ConfigureWebHost(IWebHostBuilder builder)
        {
            builder.UseSetting("ConnectionStrings:DatabaseConnection", $"Data Source={Path.GetTempFileName()}");
        }
    }
}
