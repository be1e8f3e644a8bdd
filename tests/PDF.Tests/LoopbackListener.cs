/*
 * A test HTTP server. The constructor picks a free port, starts an HttpListener on it and begins a
 * background task that serves a single request. Request blocks on that task for the method, path,
 * User-Agent and body received, and Dispose closes the listener.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace PDF.Tests
{
    /// <summary>
    /// An HTTP listener on 127.0.0.1 that answers one request with the given status and body, and
    /// keeps what it received.
    /// </summary>
    public class LoopbackListener : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();

        public string BaseUrl { get; }
        private readonly Task<(string Method, string Path, string UserAgent, string Body)> received;

        public LoopbackListener(int status = 200, string answer = "")
        {
            // Port 0 lets the system choose a free port. The probe is stopped so that the
            // HttpListener can bind the same one.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            BaseUrl = $"http://127.0.0.1:{((IPEndPoint)probe.LocalEndpoint).Port}/";
            probe.Stop();
            listener.Prefixes.Add(BaseUrl);
            listener.Start();
            received = Task.Run(async () =>
            {
                var context = await listener.GetContextAsync();
                var request = context.Request;
                var body = new StreamReader(request.InputStream).ReadToEnd();
                context.Response.StatusCode = status;
                // Disposing the writer closes the output stream, which ends the response the
                // client is waiting for.
                using (var writer = new StreamWriter(context.Response.OutputStream))
                {
                    writer.Write(answer);
                }
                return (request.HttpMethod, request.Url.AbsolutePath, request.UserAgent, body);
            });
        }

        public (string Method, string Path, string UserAgent, string Body) Request()
        {
            // Waits up to 30 seconds, so a request that never arrives fails the test with
            // TimeoutException instead of hanging it.
            if (!received.Wait(TimeSpan.FromSeconds(30)))
            {
                throw new TimeoutException("No request reached the listener");
            }
            return received.Result;
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
