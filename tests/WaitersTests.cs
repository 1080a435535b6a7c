/*
 * Covers the waiters endpoints end to end: create, read and list, DTO validation on POST, PUT
 * replacement, PATCH with validation, and 404 for an unknown id. Each test starts its own factory
 * and logs in, so the waiters table begins empty.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text;
using Restuarent_REST_APIs.Dto.ReadDto;
using Restuarent_REST_APIs.Model;
using Xunit;

namespace Restuarent_REST_APIs.Tests
{
    public class WaitersTests
    {
        [Fact]
        public async Task CreateThenGetAndList_InvalidCreateIs400_UnknownIs404()
        {
            using var factory = new ApiFactory();
            var client = await factory.LoginAsync();

            var created = await client.PostAsJsonAsync("api/waiters", new { Name = "Ali", UserName = "ali", Password = "pw", token = "t" });
            Assert.Equal(HttpStatusCode.Created, created.StatusCode);
            Assert.Equal("Ali", (await client.GetFromJsonAsync<WaitersReadDto>(created.Headers.Location))!.Name);
            // Single holds because this factory has created just one waiter.
            Assert.Equal("ali", Assert.Single((await client.GetFromJsonAsync<List<WaitersReadDto>>("api/waiters"))!).UserName);

            // An empty Name fails [Required], so the request is rejected with 400 before the
            // action runs.
            var invalid = await client.PostAsJsonAsync("api/waiters", new { Name = "", UserName = "ali", Password = "pw", token = "t" });
            Assert.Equal(HttpStatusCode.BadRequest, invalid.StatusCode);
            Assert.Equal(HttpStatusCode.NotFound, (await client.GetAsync("api/waiters/99")).StatusCode);
        }

        [Fact]
        public async Task PutUpdates_UnknownIs404()
        {
            using var factory = new ApiFactory();
            var client = await factory.LoginAsync();
            var waiter = factory.Add(new Waiters { Name = "Ali", UserName = "ali", Password = "pw", token = "t" });
            // All four fields are sent because the update DTO requires each of them.
            var update = new { Name = "Ali Khan", UserName = "alik", Password = "pw2", token = "t" };

            Assert.Equal(HttpStatusCode.NoContent, (await client.PutAsJsonAsync($"api/waiters/{waiter.id}", update)).StatusCode);
            Assert.Equal("Ali Khan", (await client.GetFromJsonAsync<WaitersReadDto>($"api/waiters/{waiter.id}"))!.Name);
            Assert.Equal(HttpStatusCode.NotFound, (await client.PutAsJsonAsync("api/waiters/99", update)).StatusCode);
        }

        [Fact]
        public async Task PatchUpdates_EmptyNameIs400()
        {
            using var factory = new ApiFactory();
            var client = await factory.LoginAsync();
            var waiter = factory.Add(new Waiters { Name = "Ali", UserName = "ali", Password = "pw", token = "t" });
            // Builds a one-operation JSON Patch body. The value is inserted as is, so it must
            // contain no quote or backslash.
            StringContent Patch(string path, string value) =>
                new($"[{{\"op\":\"replace\",\"path\":\"{path}\",\"value\":\"{value}\"}}]", Encoding.UTF8, "application/json-patch+json");

            Assert.Equal(HttpStatusCode.NoContent, (await client.PatchAsync($"api/waiters/{waiter.id}", Patch("/UserName", "khan"))).StatusCode);
            // Blanking Name fails validation after the patch is applied, so the 400 comes before
            // anything is saved.
            Assert.Equal(HttpStatusCode.BadRequest, (await client.PatchAsync($"api/waiters/{waiter.id}", Patch("/Name", ""))).StatusCode);
            var stored = await client.GetFromJsonAsync<WaitersReadDto>($"api/waiters/{waiter.id}");
            // Name is still Ali because the second patch was rejected, while the first patch
            // stored khan.
            Assert.Equal(("Ali", "khan"), (stored!.Name, stored.UserName));
        }
    }
}
