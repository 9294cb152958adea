/*
 * Sends one blocking HTTP request through a single shared client and turns the JSON reply into T,
 * reporting every failure as default(T).
 */
using System;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json;
namespace JALNEDOR.FileSecure.Installer.UI.Utility
{
    public static class RESTHelper
    {
        private static readonly HttpClient client = new HttpClient();

        public static T CallApi<T>(string url, string method, string body)
        {
            try
            {
                HttpRequestMessage request = new HttpRequestMessage(new HttpMethod(method), url);
                // A null or empty body sends no content and no JSON content type, as in the tests'
                // GET calls.
                if (!string.IsNullOrEmpty(body))
                    request.Content = new StringContent(body, Encoding.UTF8, "application/json");

                using (HttpResponseMessage response = client.Send(request))
                {
                    response.EnsureSuccessStatusCode();
                    string json = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                    return JsonConvert.DeserializeObject<T>(json);
                }
            }
            catch (Exception)
            {
                // Error statuses, transport failures and bad JSON all end here, so a caller asking
                // for a class such as ApiResponse gets null.
                return default(T);
            }
        }
    }
}
