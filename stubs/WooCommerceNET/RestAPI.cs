/*
 * Stand-in for the WooCommerceNET client library (not served by NuGet here), written from the calls
 * that WooManager makes: a REST client for the store's /wp-json/wc/v3 API over HTTP with JSON.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace WooCommerceNET
{
    public class RestAPI
    {
        private static readonly HttpClient http = new HttpClient();
        private readonly string url;
        private readonly string key;
        private readonly string secret;
        private readonly bool authHeader;

        internal static readonly JsonSerializerSettings JsonSettings = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore };

        public RestAPI(string url, string key, string secret, bool authHeader = true)
        {
            this.url = url.TrimEnd('/');
            this.key = key;
            this.secret = secret;
            this.authHeader = authHeader;
        }

        public Task<string> GetRestful(string endpoint, Dictionary<string, string> parms = null)
        {
            return SendRestful(HttpMethod.Get, endpoint, parms, null);
        }

        /// <summary>
        /// When authHeader is false, this stub always sends the key and secret as plain query
        /// parameters, while the real library signs requests with OAuth 1.0a when the store URL
        /// uses plain http.
        /// </summary>
        public async Task<string> SendRestful(HttpMethod method, string endpoint, Dictionary<string, string> parms, object body)
        {
            var query = new Dictionary<string, string>(parms ?? new Dictionary<string, string>());
            if (!authHeader)
            {
                query["consumer_key"] = key;
                query["consumer_secret"] = secret;
            }
            string address = url + "/" + endpoint;
            if (query.Count > 0)
                address += "?" + string.Join("&", query.Select(p => Uri.EscapeDataString(p.Key) + "=" + Uri.EscapeDataString(p.Value ?? "")));

            using (var request = new HttpRequestMessage(method, address))
            {
                if (authHeader)
                    request.Headers.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes(key + ":" + secret)));
                if (body != null)
                    request.Content = new StringContent(JsonConvert.SerializeObject(body, JsonSettings), Encoding.UTF8, "application/json");

                using (var response = await http.SendAsync(request))
                {
                    string text = await response.Content.ReadAsStringAsync();
                    if (!response.IsSuccessStatusCode)
                    {
                        string message = text;
                        try { message = (string)JObject.Parse(text)["message"] ?? text; } catch (JsonException) { }
                        throw new Exception($"{(int)response.StatusCode} {response.ReasonPhrase}: {message}");
                    }
                    return text;
                }
            }
        }
    }
}
