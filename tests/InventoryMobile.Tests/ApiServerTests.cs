// The back-end web service stand-in (stubs/ApiServer) checking requests signed by the project's own
// RenteRio.Network.HTTPRequestHeader, through the project's AuthenticationManager / BaseAuthVerification.
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using RenteRio.Network;
using Xunit;

namespace InventoryMobile.Tests
{
    public class ApiServerTests
    {
        static async Task<JObject> Call(string url, string op, HTTPRequestHeader header, string body = "")
        {
            using var client = new HttpClient();
            var request = new HttpRequestMessage(HttpMethod.Post, $"{url}/RenteRio.WinMentor.WebService/WMMain/{op}") { Content = new StringContent(body, Encoding.UTF8, "application/json") };
            foreach (var h in header.Headers) request.Headers.TryAddWithoutValidation(h.Key, h.Value ?? "");
            return JObject.Parse(await (await client.SendAsync(request)).Content.ReadAsStringAsync());
        }

        [Fact]
        public async Task Login_needs_a_registered_device_and_the_right_password()
        {
            await using var app = ApiServer.Program.Build(0);
            await app.StartAsync();
            var url = ApiServer.Program.Address(app);

            Assert.Equal(-10, (int)(await Call(url, "Login", new HTTPRequestHeader("DEMO", "dev-1", 1, "1234", "1")))["ErrorCode"]);
            Assert.True((bool)(await Call(url, "RegisterDevice", new HTTPRequestHeader("DEMO", "dev-1"), "{\"description\":\"t\"}"))["Success"]);
            Assert.False((bool)(await Call(url, "Login", new HTTPRequestHeader("DEMO", "dev-1", 1, "wrong", "1")))["Success"]);
            Assert.True((bool)(await Call(url, "Login", new HTTPRequestHeader("DEMO", "dev-1", 1, "1234", "1")))["Success"]);
            Assert.True((bool)(await Call(url, "Login", new HTTPRequestHeader("DEMO", "dev-1", 2, null, "2")))["Success"]);
        }

        [Fact]
        public async Task Registration_stops_at_the_licensed_number_of_devices()
        {
            await using var app = ApiServer.Program.Build(0);
            await app.StartAsync();
            var url = ApiServer.Program.Address(app);

            foreach (var device in new[] { "a", "b", "c" })
                Assert.True((bool)(await Call(url, "RegisterDevice", new HTTPRequestHeader("DEMO", device)))["Success"]);
            Assert.Equal(-12, (int)(await Call(url, "RegisterDevice", new HTTPRequestHeader("DEMO", "d")))["ErrorCode"]);
            Assert.True((bool)(await Call(url, "RegisterDevice", new HTTPRequestHeader("DEMO", "a")))["Success"]);
        }
    }
}
