/*
 * Sends GET, POST, PUT and DELETE requests through one HttpClient owned by the instance and
 * returns the response body as a string. The constructor seeds a header dictionary with a
 * User-Agent, and AddDefaultHeader adds or replaces entries there. Each request method builds a
 * new HttpRequestMessage, copies every stored header onto it, sends it, and passes the response to
 * HandleResponse. HandleResponse returns the body on a success status and throws otherwise. POST
 * and PUT send the given string as UTF-8 JSON.
 */
using Core;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace PDF
{
    public class HttpService
    {
        private readonly HttpClient _client;
        private readonly Dictionary<string, string> _defaultHeaders;

        public HttpService()
        {
            _client = new HttpClient();
            _defaultHeaders = new Dictionary<string, string>();

            string currentAppVersion = GlobalSettings.currentAppVersion;

            // App.UserAgent and the app version captured in GlobalSettings are joined with a
            // slash.
            var userAgent = App.UserAgent + "/"+ currentAppVersion;
            AddDefaultHeader("User-Agent", userAgent);
        }

        public void AddDefaultHeader(string header, string value)
        {
            // The indexer overwrites an existing value for the same name instead of throwing, so
            // this call can replace the default User-Agent. Headers are copied only when a request
            // is built, so a change affects later requests only.
            _defaultHeaders[header] = value;
        }

        public async Task<string> GetAsync(string url)
        {
            using (var request = new HttpRequestMessage(HttpMethod.Get, url))
            {
                AddHeaders(request);
                // The response is disposed when the method returns, after HandleResponse has read
                // or rejected it.
                using var response = await _client.SendAsync(request);
                return await HandleResponse(response);
            }
        }

        public async Task<string> PostAsync(string url, string content)
        {
            using (var request = new HttpRequestMessage(HttpMethod.Post, url))
            {
                AddHeaders(request);
                request.Content = new StringContent(content, System.Text.Encoding.UTF8, "application/json");
                using var response = await _client.SendAsync(request);
                return await HandleResponse(response);
            }
        }

        public async Task<string> DeleteAsync(string url)
        {
            using (var request = new HttpRequestMessage(HttpMethod.Delete, url))
            {
                AddHeaders(request);
                using var response = await _client.SendAsync(request);
                return await HandleResponse(response);
            }
        }

        public async Task<string> PutAsync(string url, string content)
        {
            using (var request = new HttpRequestMessage(HttpMethod.Put, url))
            {
                AddHeaders(request);
                request.Content = new StringContent(content, System.Text.Encoding.UTF8, "application/json");
                using var response = await _client.SendAsync(request);
                return await HandleResponse(response);
            }
        }

        private void AddHeaders(HttpRequestMessage request)
        {
            foreach (var header in _defaultHeaders)
            {
                // Headers.Add throws for content headers such as Content-Type. That is why the
                // JSON media type is set through StringContent rather than stored here.
                request.Headers.Add(header.Key, header.Value);
            }
        }

        private async Task<string> HandleResponse(HttpResponseMessage response)
        {
            if (response.IsSuccessStatusCode)
            {
                return await response.Content.ReadAsStringAsync();
            }
            else
            {
                // Only the status code goes into the exception; the response body is not read.
                throw new HttpRequestException($"HTTP request failed with status code {response.StatusCode}");
            }
        }
    }
}
