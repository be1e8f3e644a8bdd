/*
 * Sends a GET request for a named action to the active base URL and logs the request, the response
 * and any failure. The lambda contains no await and blocks on SendAsync with Result, so the whole
 * request runs on the calling thread before HandleAction returns. Every path sets
 * GlobalSettings.uninstallEventComplete to true, including success, an error status and no answer
 * at all.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Core;
using PDF.Logger;

namespace PDF.CustomActions
{
    public static class CustomActions
    {
        public static void HandleAction(string action)
        {
            APICallNew(action);
        }

        static readonly HttpService httpService = new HttpService();

        public static Func<string, Task> APICallNew = async (action) =>
        {
            EventLogger.Log("\nSetting Base URL\n");
            EventLogger.Log($"\nApp.ACTIVE_BASE_URL prod{App.ACTIVE_BASE_URL}");
            string baseUrl = App.ACTIVE_BASE_URL;
            string url = baseUrl + action;
            // Created up front so the catch blocks can read StatusCode even when the send throws
            // before a real response exists.
            HttpResponseMessage response = new HttpResponseMessage();

            using (var httpClient = new HttpClient())
            {
                try
                {
                    httpClient.Timeout = TimeSpan.FromSeconds(30);
                    EventLogger.Log($"\nSending Request\nEvent Name: {action}\nURL: {url}\nUser Agent: {App.GetUserAgent(Util.GetMacUUID())}\n");
                    HttpRequestMessage requestMessage = new HttpRequestMessage(HttpMethod.Get, url);
                    requestMessage.Headers.TryAddWithoutValidation("User-Agent", App.GetUserAgent(Util.GetMacUUID()));
                    response = httpClient.SendAsync(requestMessage).Result;
                    // A non-success status throws HttpRequestException here, which lands in the
                    // first catch.
                    response.EnsureSuccessStatusCode();
                    GlobalSettings.uninstallEventComplete = true;
                    EventLogger.Log($"\nResponse\nEvent Name: {action}\nURL: {url}\nUUID: {Util.GetMacUUID()}\nUser Agent: {App.GetUserAgent(Util.GetMacUUID())}\nResponse StatusCode: {response.StatusCode}\n");
                }
                catch (HttpRequestException e)
                {
                    EventLogger.Log($"\nError While Sneding RequestURL: {url}\nUUID: {Util.GetMacUUID()}\nUser Agent: {App.GetUserAgent(Util.GetMacUUID())}\nResponse StatusCode: {response.StatusCode}\nError : {e.Message}\n");
                    GlobalSettings.uninstallEventComplete = true;
                }
                catch (Exception e)
                {
                    // Result wraps send failures and the 30-second timeout in AggregateException,
                    // so they reach this general catch rather than the HttpRequestException one.
                    EventLogger.Log($"\nError While Sneding RequestURL: {url}\nUUID: {Util.GetMacUUID()}\nUser Agent: {App.GetUserAgent(Util.GetMacUUID())}\nResponse StatusCode: {response.StatusCode}\nError : {e.Message}\n");
                    GlobalSettings.uninstallEventComplete = true;
                }
            }
        };
    }
}
