/*
 * Tests HttpService against a loopback listener that answers once. GET and POST must return the
 * response body and send App.UserAgent/App.Version as the User-Agent, and POST must send its body
 * unchanged. A 404 on DELETE must surface as HttpRequestException.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Core;
using Xunit;

namespace PDF.Tests
{
    public class HttpServiceTests
    {
        [Fact]
        public async Task GetAndPostSendTheUserAgentAndBodyAndReturnTheAnswer()
        {
            using (var server = new LoopbackListener(200, "got it"))
            {
                Assert.Equal("got it", await new HttpService().GetAsync(server.BaseUrl + "items"));
                var request = server.Request();
                Assert.Equal(("GET", "/items", App.UserAgent + "/" + App.Version), (request.Method, request.Path, request.UserAgent));
            }
            // Each listener serves only one request, so the POST needs a new one.
            using (var server = new LoopbackListener(201, "{\"id\":1}"))
            {
                Assert.Equal("{\"id\":1}", await new HttpService().PostAsync(server.BaseUrl + "items", "{\"name\":\"a\"}"));
                var request = server.Request();
                Assert.Equal(("POST", App.UserAgent + "/" + App.Version, "{\"name\":\"a\"}"), (request.Method, request.UserAgent, request.Body));
            }
        }

        [Fact]
        public async Task ANonSuccessStatusThrows()
        {
            using (var server = new LoopbackListener(404, "missing"))
            {
                await Assert.ThrowsAsync<HttpRequestException>(() => new HttpService().DeleteAsync(server.BaseUrl + "items/1"));
            }
        }
    }
}
