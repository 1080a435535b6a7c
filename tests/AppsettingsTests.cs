/*
 * Checks that a stored settings row reaches a signed-in caller through GET api/appsettings with
 * its values intact.
 */
using System.Net.Http.Json;
using Restuarent_REST_APIs.Dto.ReadDto;
using Restuarent_REST_APIs.Model;
using Xunit;

namespace Restuarent_REST_APIs.Tests
{
    public class AppsettingsTests
    {
        [Fact]
        public async Task SettingsRowComesBack()
        {
            using var factory = new ApiFactory();
            var client = await factory.LoginAsync();
            // This is the only settings row, so it is the one the endpoint returns.
            factory.Add(new Appsettings { codeprifix = "C", icodeprefix = "I", vfdport = "COM1", DbBkpPath = "/bk", KotmasterPrinter = "P1", kotprintcopy = 2 });

            var settings = await client.GetFromJsonAsync<AppsettingsReadDto>("api/appsettings");
            Assert.Equal("COM1", settings!.vfdport);
            Assert.Equal(2, settings.kotprintcopy);
        }
    }
}
