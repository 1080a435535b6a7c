/*
 * Checks that the app starts, serves the Swagger UI, and has a Staff table that can be queried and
 * holds no rows.
 */
using Microsoft.Extensions.DependencyInjection;
using Restuarent_REST_APIs.DbClasses;
using Xunit;

namespace Restuarent_REST_APIs.Tests
{
    public class StartTests
    {
        [Fact]
        public async Task StartsCreatesTablesAndServesSwaggerUi()
        {
            using var factory = new ApiFactory();
            var response = await factory.CreateClient().GetAsync("/swagger/index.html");

            Assert.Equal(System.Net.HttpStatusCode.OK, response.StatusCode);
            using var scope = factory.Services.CreateScope();
            // Querying Staff would throw if the table had not been created at startup.
            Assert.Empty(scope.ServiceProvider.GetRequiredService<DbTables>().Staff);
        }
    }
}
