/*
 * Checks both shift lookups against one seeded row, and checks that an unmatched cid gives 404.
 */
using System.Net;
using System.Net.Http.Json;
using Restuarent_REST_APIs.Dto.ReadDto;
using Restuarent_REST_APIs.Model;
using Xunit;

namespace Restuarent_REST_APIs.Tests
{
    public class ShiftTests
    {
        [Fact]
        public async Task GetByIdAndByCid_UnknownIs404()
        {
            using var factory = new ApiFactory();
            var client = await factory.LoginAsync();
            // CID 7 is matched by the cid route below; no row has 8, so that request gets 404.
            var shift = factory.Add(new Shift { shift = "Morning", userid = 1, date = DateTime.Today, CID = 7 });

            Assert.Equal("Morning", (await client.GetFromJsonAsync<ShiftReadDto>($"api/shift/{shift.id}"))!.shift);
            Assert.Equal(shift.id, (await client.GetFromJsonAsync<ShiftReadDto>("api/shift/cid/7"))!.id);
            Assert.Equal(HttpStatusCode.NotFound, (await client.GetAsync("api/shift/cid/8")).StatusCode);
        }
    }
}
