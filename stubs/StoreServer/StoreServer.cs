/*
 * Stand-in for a WooCommerce store (WordPress with the WooCommerce plug-in), which cannot be had
 * here. A small HTTP server on 127.0.0.1 serving the part of /wp-json/wc/v3 that WooManager uses:
 * products, products/categories, orders and system_status. Records live in memory, starting from
 * seed.json. Like the real store, it copies each new image src into its own media folder (served
 * at /media/) and fails the save when the src cannot be fetched. A new record starts from the
 * store's defaults for the fields that WooManager uses, with what was sent merged over them. A
 * product's price is its sale_price when one is set, else its regular_price. It also serves the
 * folder that the FTP server writes into, at the URL path given as --ftp-path.
 *
 * Usage: StoreServer.exe [--port 8089] [--key ck_woomanager] [--secret cs_woomanager]
 *                        [--ftp-dir DIR] [--ftp-path /uploads] [--media DIR]
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StoreServer
{
    /// <summary>
    /// Serves the store's REST routes and files from memory over HttpListener, each request on its
    /// own task. Handle sends media and FTP paths to files and the rest to Api, which checks keys,
    /// reads under a lock per collection, copies new images, then merges the body over a new or
    /// found record. StoreException's status and code come back as the API's error JSON.
    /// </summary>
    public class Store
    {
        private readonly Dictionary<string, List<JObject>> records = new Dictionary<string, List<JObject>>();
        private readonly Dictionary<string, string> settings;
        private readonly string baseUrl;
        private readonly string mediaDir;
        private readonly HttpClient http = new HttpClient();
        private int nextImageId = 1000;

        // What the store gives a new record for each field that WooManager uses and that was not sent.
        private static readonly Dictionary<string, JObject> defaults = new Dictionary<string, JObject>
        {
            ["products"] = new JObject
            {
                ["type"] = "simple", ["status"] = "publish", ["featured"] = false, ["catalog_visibility"] = "visible",
                ["tax_status"] = "taxable", ["manage_stock"] = false, ["stock_status"] = "instock", ["backorders"] = "no",
                ["sold_individually"] = false, ["reviews_allowed"] = true,
                ["categories"] = new JArray(), ["tags"] = new JArray(), ["images"] = new JArray(),
            },
            ["products/categories"] = new JObject { ["parent"] = 0, ["image"] = null },
            ["orders"] = new JObject { ["status"] = "pending", ["meta_data"] = new JArray() },
        };

        public Store(Dictionary<string, string> settings)
        {
            this.settings = settings;
            baseUrl = "http://127.0.0.1:" + settings["port"];
            mediaDir = settings["media"];
            Directory.CreateDirectory(mediaDir);
            Directory.CreateDirectory(settings["ftp-dir"]);
            string here = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string file in Directory.GetFiles(Path.Combine(here, "media")))
                File.Copy(file, Path.Combine(mediaDir, Path.GetFileName(file)), true);

            string seed = File.ReadAllText(Path.Combine(here, "seed.json")).Replace("{base}", baseUrl);
            foreach (var list in JObject.Parse(seed).Properties())
                records[list.Name] = list.Value.Children<JObject>().ToList();
        }

        public static void Main(string[] args)
        {
            var settings = new Dictionary<string, string>
            {
                ["port"] = "8089", ["key"] = "ck_woomanager", ["secret"] = "cs_woomanager",
                ["ftp-dir"] = Path.Combine(Path.GetTempPath(), "woomanager-ftp"), ["ftp-path"] = "/uploads",
                ["media"] = Path.Combine(Path.GetTempPath(), "woomanager-media"),
            };
            for (int i = 0; i + 1 < args.Length; i += 2)
                settings[args[i].TrimStart('-')] = args[i + 1];

            var store = new Store(settings);
            var listener = new HttpListener();
            listener.Prefixes.Add(store.baseUrl + "/");
            listener.Start();
            Console.WriteLine("Store listening on " + store.baseUrl);
            while (true)
            {
                var context = listener.GetContext();
                Task.Run(() => store.Handle(context));
            }
        }

        private async Task Handle(HttpListenerContext context)
        {
            var response = context.Response;
            int status = 200;
            byte[] body;
            string contentType = "application/json; charset=UTF-8";
            try
            {
                string path = context.Request.Url.AbsolutePath;
                string ftpPath = settings["ftp-path"].TrimEnd('/') + "/";
                if (path.StartsWith("/media/") || path.StartsWith(ftpPath))
                {
                    string file = Path.Combine(path.StartsWith("/media/") ? mediaDir : settings["ftp-dir"], Path.GetFileName(Uri.UnescapeDataString(path)));
                    if (!File.Exists(file)) throw new StoreException(404, "rest_no_route", "File not found.");
                    body = File.ReadAllBytes(file);
                    contentType = "image/" + Path.GetExtension(file).TrimStart('.');
                }
                else
                {
                    string text;
                    using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                        text = reader.ReadToEnd();
                    body = Encoding.UTF8.GetBytes(await Api(context.Request, path, text));
                    if (context.Request.HttpMethod == "POST") status = 201;
                }
            }
            catch (StoreException ex)
            {
                status = ex.Status;
                body = Encoding.UTF8.GetBytes(new JObject { ["code"] = ex.Code, ["message"] = ex.Message, ["data"] = new JObject { ["status"] = ex.Status } }.ToString());
            }
            response.StatusCode = status;
            response.ContentType = contentType;
            response.ContentLength64 = body.Length;
            response.OutputStream.Write(body, 0, body.Length);
            response.Close();
        }

        /// <summary>
        /// Accepts the key and secret from a Basic header or the query string over plain HTTP,
        /// whereas a real store takes these only over HTTPS and wants OAuth 1.0a signatures over
        /// HTTP.
        /// </summary>
        private void Authenticate(HttpListenerRequest request)
        {
            string key = request.QueryString["consumer_key"], secret = request.QueryString["consumer_secret"];
            string header = request.Headers["Authorization"];
            if (header != null && header.StartsWith("Basic "))
            {
                string[] pair = Encoding.UTF8.GetString(Convert.FromBase64String(header.Substring(6))).Split(new[] { ':' }, 2);
                key = pair[0];
                secret = pair.Length > 1 ? pair[1] : "";
            }
            if (key != settings["key"])
                throw new StoreException(401, "woocommerce_rest_authentication_error", "Consumer key is invalid.");
            if (secret != settings["secret"])
                throw new StoreException(401, "woocommerce_rest_authentication_error", "Consumer secret is invalid.");
        }

        private async Task<string> Api(HttpListenerRequest request, string path, string text)
        {
            const string prefix = "/wp-json/wc/v3/";
            if (!path.StartsWith(prefix))
                throw new StoreException(404, "rest_no_route", "No route was found matching the URL and request method.");
            Authenticate(request);
            string route = path.Substring(prefix.Length).Trim('/');

            // Fixed versions and only the environment section, where a real store reports its own
            // environment and several more sections.
            if (route == "system_status")
                return new JObject
                {
                    ["environment"] = new JObject
                    {
                        ["home_url"] = baseUrl, ["site_url"] = baseUrl, ["version"] = "4.6.0", ["wp_version"] = "5.5.1",
                        ["mysql_version"] = "8.0.21", ["php_version"] = "7.4.11", ["server_info"] = "WooManager stand-in store",
                    }
                }.ToString();

            string[] parts = route.Split('/');
            bool hasId = int.TryParse(parts.Last(), out int id);
            string name = string.Join("/", hasId ? parts.Take(parts.Length - 1) : parts);
            if (!records.ContainsKey(name))
                throw new StoreException(404, "rest_no_route", "No route was found matching the URL and request method.");
            var list = records[name];

            lock (list)
            {
                if (request.HttpMethod == "GET" && !hasId)
                    return new JArray(Filter(list, request.QueryString)).ToString();
                if (request.HttpMethod == "GET")
                    return Find(list, id).ToString();
            }

            JObject item = JObject.Parse(text);
            await CopyImages(item);
            lock (list)
            {
                JObject record;
                // Only POST creates and only PUT updates, whereas a real store also updates on
                // POST or PATCH to an id and deletes on DELETE, which this stub does not handle.
                if (request.HttpMethod == "POST" && !hasId)
                {
                    // Ids are the largest in the list plus one, whereas a real store takes product
                    // and order ids from WordPress's shared post ids, so they need not follow on.
                    record = new JObject { ["id"] = list.Select(x => (int)x["id"]).DefaultIfEmpty(0).Max() + 1 };
                    record.Merge(defaults[name]);
                    list.Add(record);
                }
                else if (request.HttpMethod == "PUT" && hasId)
                    record = Find(list, id);
                else
                    throw new StoreException(404, "rest_no_route", "No route was found matching the URL and request method.");

                item.Remove("id");
                record.Merge(item, new JsonMergeSettings { MergeArrayHandling = MergeArrayHandling.Replace });
                record["date_modified"] = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");
                if (name == "products")
                {
                    record["price"] = string.IsNullOrEmpty((string)record["sale_price"]) ? record["regular_price"] ?? "" : record["sale_price"];
                    foreach (JObject line in record["categories"] ?? new JArray())
                        line["name"] = Find(records["products/categories"], (int)line["id"])["name"];
                }
                return record.ToString();
            }
        }

        private static IEnumerable<JObject> Filter(List<JObject> list, System.Collections.Specialized.NameValueCollection query)
        {
            IEnumerable<JObject> result = list;
            // Search looks at the name only, whereas a real store's WordPress search also matches
            // the description and short description.
            if (query["search"] != null)
                result = result.Where(x => ((string)x["name"] ?? "").IndexOf(query["search"], StringComparison.OrdinalIgnoreCase) >= 0);
            if (query["sku"] != null)
                result = result.Where(x => (string)x["sku"] == query["sku"]);
            if (query["include"] != null)
                result = result.Where(x => query["include"].Split(',').Contains((string)x["id"]));
            if (query["status"] != null && query["status"] != "any")
                result = result.Where(x => (string)x["status"] == query["status"]);
            // per_page is not capped, where a real store rejects values over 100, and no
            // X-WP-Total or X-WP-TotalPages header is sent.
            int perPage = int.Parse(query["per_page"] ?? "10"), page = int.Parse(query["page"] ?? "1");
            return result.Skip((page - 1) * perPage).Take(perPage);
        }

        private static JObject Find(List<JObject> list, int id)
        {
            return list.FirstOrDefault(x => (int)x["id"] == id)
                ?? throw new StoreException(404, "woocommerce_rest_invalid_id", "Invalid ID.");
        }

        private async Task CopyImages(JObject item)
        {
            var images = (item["images"] as JArray)?.Children<JObject>().ToList() ?? new List<JObject>();
            if (item["image"] is JObject categoryImage) images.Add(categoryImage);
            foreach (JObject image in images.Where(x => (int?)x["id"] is null or 0))
            {
                string src = (string)image["src"];
                byte[] data;
                try
                {
                    data = await http.GetByteArrayAsync(src);
                }
                catch (Exception ex)
                {
                    throw new StoreException(400, "woocommerce_product_image_upload_error", $"Error getting remote image {src}. Error: {ex.Message}");
                }
                int imageId = System.Threading.Interlocked.Increment(ref nextImageId);
                string file = imageId + "-" + Path.GetFileName(new Uri(src).AbsolutePath);
                File.WriteAllBytes(Path.Combine(mediaDir, file), data);
                image["id"] = imageId;
                image["src"] = baseUrl + "/media/" + file;
            }
        }
    }

    public class StoreException : Exception
    {
        public int Status { get; }
        public string Code { get; }

        public StoreException(int status, string code, string message) : base(message)
        {
            Status = status;
            Code = code;
        }
    }
}
