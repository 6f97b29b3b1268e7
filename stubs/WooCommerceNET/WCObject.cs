/*
 * Stand-in for the WooCommerceNET client library: the product, category and order end points.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using WooCommerceNET.WooCommerce.v3;

namespace WooCommerceNET.WooCommerce.v3
{
    public class WCItem<T>
    {
        private readonly RestAPI api;
        private readonly string endpoint;

        public WCItem(RestAPI api, string endpoint)
        {
            this.api = api;
            this.endpoint = endpoint;
        }

        public async Task<List<T>> GetAll(Dictionary<string, string> parms = null)
        {
            return JsonConvert.DeserializeObject<List<T>>(await api.GetRestful(endpoint, parms));
        }

        public async Task<T> Get(int id)
        {
            return JsonConvert.DeserializeObject<T>(await api.GetRestful(endpoint + "/" + id));
        }

        public async Task<T> Add(T item)
        {
            return JsonConvert.DeserializeObject<T>(await api.SendRestful(HttpMethod.Post, endpoint, null, item));
        }

        public async Task<T> Update(int id, T item)
        {
            return JsonConvert.DeserializeObject<T>(await api.SendRestful(HttpMethod.Put, endpoint + "/" + id, null, item));
        }
    }
}

namespace WooCommerceNET
{
    /// <summary>
    /// Only the product, category and order end points exist in this stub, while the real WCObject
    /// also exposes others, such as customers and coupons.
    /// </summary>
    public class WCObject
    {
        public WCItem<Product> Product { get; }
        public WCItem<ProductCategory> Category { get; }
        public WCItem<Order> Order { get; }

        public WCObject(RestAPI api)
        {
            Product = new WCItem<Product>(api, "products");
            Category = new WCItem<ProductCategory>(api, "products/categories");
            Order = new WCItem<Order>(api, "orders");
        }
    }
}
