/*
 * Wraps a WooCommerce REST v3 client to read and write a store's categories, orders and products,
 * keeping fetched lists in static caches shared by all instances. The constructor builds the
 * endpoint from a site URL; with a blank URL the api and wc fields stay null. Read methods return
 * a cached list while it is fresh under LocalConfig.Instancia.TempoDeCacheMinutos, otherwise they
 * fetch pages of RegistrosPorPagina records and store the result. Write methods upload new images,
 * add or update depending on the id, then patch the cached list in place. Progress and errors go
 * to the static Log queue through AddLog.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using WooCommerceNET;
using WooCommerceNET.WooCommerce.v3;

namespace WooManager.Service
{
    public class WooCommerceService
    {
        /// <summary>
        /// Low-level client kept for raw calls such as system_status that the typed wc wrapper does
        /// not cover.
        /// </summary>
        private RestAPI api;
        private WCObject wc;
        public WCObject WooApi { get => wc; }
        /// <summary>
        /// Static, so log lines from every instance land in one thread-safe queue; nothing here
        /// dequeues them.
        /// </summary>
        public static ConcurrentQueue<string> Log = new ConcurrentQueue<string>();

        /// <summary>
        /// authHeader is passed straight to RestAPI; ignoreSSL only takes effect when the built
        /// endpoint parses as an absolute URI.
        /// </summary>
        public WooCommerceService(string url, string key, string secret, bool authHeader = true, bool ignoreSSL = false)
        {
            if (!string.IsNullOrWhiteSpace(url))
            {
                string auxUrl = url;
                if (!auxUrl.StartsWith("http"))
                {
                    auxUrl = "https://" + auxUrl;
                }

                // A slash is inserted only when missing, so a URL with or without a trailing slash
                // yields the same endpoint ending in wp-json/wc/v3.
                string siteUrl = auxUrl + ((auxUrl.EndsWith("/")) ? "" : "/") + "wp-json/wc/v3";

                api = new RestAPI(siteUrl, key, secret, authHeader);

                wc = new WCObject(api);
                if (ignoreSSL && Uri.TryCreate(siteUrl, UriKind.Absolute, out Uri site))
                {
                    // Certificate errors are ignored for the store's host only; every other host is still checked.
                    System.Net.ServicePointManager.ServerCertificateValidationCallback =
                    (sender, cert, chain, sslPolicyErrors) => sslPolicyErrors == System.Net.Security.SslPolicyErrors.None || (sender as System.Net.WebRequest)?.RequestUri.Host == site.Host;
                }
            }
        }

        /// <summary>
        /// Prefixes each entry with a day/month/year 24-hour timestamp before queuing it.
        /// </summary>
        public static void AddLog(string text)
        {
            Log.Enqueue(DateTime.Now.ToString("dd/MM/yy HH:mm:ss") + " - " + text);
        }


        #region Categorias
        /// <summary>
        /// Holds the full, name-sorted category list; GravarCategory patches it after each write.
        /// </summary>
        public static Cache<ProductCategory> CacheCategorias = new Cache<ProductCategory>();

        /// <summary>
        /// The cache is served only when TempoDeCacheMinutos is positive, the cache has data and
        /// its age is within that window: with a 10-minute window, data fetched 9 minutes ago is
        /// returned, data from 11 minutes ago is refetched. With a window of 0 the cache is never
        /// read but is still refreshed and saved.
        /// </summary>
        public async Task<List<ProductCategory>> GetAllCategories()
        {
            if (QuameRa.Forms.Base.Local.LocalConfig.Instancia.TempoDeCacheMinutos > 0
                && CacheCategorias.TemCache
                && (DateTime.Now - CacheCategorias.Data) <= TimeSpan.FromMinutes(QuameRa.Forms.Base.Local.LocalConfig.Instancia.TempoDeCacheMinutos))
            {
                return CacheCategorias.Lista;
            }

            try
            {
                List<ProductCategory> listaCategorias = new List<ProductCategory>();
                int pagina = 1;
                List<ProductCategory> catAux = new List<ProductCategory>();
                // Paging stops at the first page shorter than RegistrosPorPagina: with 100 per
                // page and pages of 100, 100 and 37, three requests gather 237 categories. If the
                // last page is exactly full, one more request returns an empty page that ends the
                // loop.
                do
                {
                    Dictionary<string, string> param = new Dictionary<string, string>
                    {
                        { "per_page", QuameRa.Forms.Base.Local.LocalConfig.Instancia.RegistrosPorPagina.ToString("0") },
                        { "page", pagina.ToString("0") },
                    };
                    AddLog("Recebendo categorias página " + pagina);
                    catAux = await wc.Category.GetAll(param);
                    listaCategorias.AddRange(catAux);
                    pagina++;
                } while (catAux.Count >= QuameRa.Forms.Base.Local.LocalConfig.Instancia.RegistrosPorPagina);

                // Sorting by name here keeps the cached list in the order GravarCategory maintains
                // after its inserts.
                listaCategorias.Sort((a, b) => a.name.CompareTo(b.name));

                // The timestamp is set before the list so the freshness check measures age from
                // this fetch; SaveCache then persists the new state.
                CacheCategorias.Data = DateTime.Now;
                CacheCategorias.Lista = listaCategorias;
                CacheCategorias.SaveCache();
                AddLog("Fim receber categorias");
                return listaCategorias;
            }
            catch (Exception ex)
            {
                AddLog("Erro ao receber categorias " + ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Images without an id are treated as new: their src is replaced by whatever UploadImage
        /// returns before the category is sent.
        /// </summary>
        public async Task<ProductCategory> GravarCategory(ProductCategory category)
        {
            if (category.image != null)
            {
                if (!category.image.id.HasValue)
                {
                    category.image.src = await Funcoes.Funcoes.UploadImage(category.image.src);
                }
            }
            // A null, zero or negative id means a new category; the id assigned by the store is
            // copied back onto the caller's object.
            if (!category.id.HasValue || category.id <= 0)
            {
                var result = await wc.Category.Add(category);
                category.id = result.id;
            }
            else
            {
                await wc.Category.Update(category.id.Value, category);

            }
            // The cached entry with the same id is removed (Remove with no match does nothing) and
            // the saved object added, so the list never holds two copies of one id. The cache
            // timestamp is not touched, so the patched list expires with the original fetch.
            if (CacheCategorias.Lista != null)
            {
                CacheCategorias.Lista.Remove(CacheCategorias.Lista.Where(x => x.id == category.id).FirstOrDefault());
                CacheCategorias.Lista.Add(category);
            }
            CacheCategorias.Lista?.Sort((a, b) => a.name.CompareTo(b.name));
            return category;
        }
        #endregion

        #region Orders
        /// <summary>
        /// Holds every order fetched by GetAllOrders, in the order the pages arrived.
        /// </summary>
        public static Cache<Order> CacheOrders = new Cache<Order>();

        /// <summary>
        /// Same freshness rule and paging as GetAllCategories, but the result is not sorted.
        /// </summary>
        public async Task<List<Order>> GetAllOrders()
        {
            if (QuameRa.Forms.Base.Local.LocalConfig.Instancia.TempoDeCacheMinutos > 0
                && CacheOrders.TemCache
                && (DateTime.Now - CacheOrders.Data) <= TimeSpan.FromMinutes(QuameRa.Forms.Base.Local.LocalConfig.Instancia.TempoDeCacheMinutos))
            {
                return CacheOrders.Lista;
            }

            try
            {
                List<Order> listaOrdens = new List<Order>();
                int pagina = 1;
                List<Order> pedidosAux = new List<Order>();
                do
                {
                    Dictionary<string, string> param = new Dictionary<string, string>
                    {
                        { "per_page", QuameRa.Forms.Base.Local.LocalConfig.Instancia.RegistrosPorPagina.ToString("0") },
                        { "page", pagina.ToString("0") },
                    };
                    AddLog("Recebendo pedidos página " + pagina);
                    pedidosAux = await wc.Order.GetAll(param);
                    listaOrdens.AddRange(pedidosAux);
                    pagina++;
                } while (pedidosAux.Count >= QuameRa.Forms.Base.Local.LocalConfig.Instancia.RegistrosPorPagina);

                CacheOrders.Data = DateTime.Now;
                CacheOrders.Lista = listaOrdens;
                CacheOrders.SaveCache();
                AddLog("Fim receber pedidos");
                return listaOrdens;
            }
            catch (Exception ex)
            {
                AddLog("Erro ao receber pedidos " + ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Adds when the id is null or not positive, otherwise updates; no images are uploaded for
        /// orders.
        /// </summary>
        public async Task<Order> GravarPedido(Order pedido)
        {
            if (!pedido.id.HasValue || pedido.id <= 0)
            {
                var result = await wc.Order.Add(pedido);
                pedido.id = result.id;
            }
            else
            {
                await wc.Order.Update(pedido.id.Value, pedido);
            }

            // Replaces the cached order with the same id and appends the saved one; unlike
            // categories and products, the list is not re-sorted.
            if (CacheOrders.Lista != null)
            {
                CacheOrders.Lista.Remove(CacheOrders.Lista.Where(x => x.id == pedido.id).FirstOrDefault());
                CacheOrders.Lista.Add(pedido);
            }

            return pedido;
        }
        #endregion

        #region Produtos
        /// <summary>
        /// Full product list used by GetAllProducts and GetProduct; filtered pages live separately
        /// in CachesDeProdutos.
        /// </summary>
        public static Cache<Product> CacheProdutos = new Cache<Product>();
        /// <summary>
        /// One entry per distinct query, matched by Key; these entries are kept in memory only and
        /// are not part of SaveCache or LoadCache.
        /// </summary>
        private static List<CacheProdutos> CachesDeProdutos = new List<CacheProdutos>();

        /// <summary>
        /// Fetches a single page, not every page, so the result holds at most RegistrosPorPagina
        /// products and is not sorted.
        /// </summary>
        public async Task<List<Product>> GetProducts(bool _filterId, bool _filterSKU, string _filter, int _page, string status)
        {
            CacheProdutos cache = new CacheProdutos { Page = _page, Filter = _filter, filterId = _filterId, filterSKU = _filterSKU, Status = status, PerPage = QuameRa.Forms.Base.Local.LocalConfig.Instancia.RegistrosPorPagina };
            if (QuameRa.Forms.Base.Local.LocalConfig.Instancia.TempoDeCacheMinutos > 0 && CachesDeProdutos.Any(x => x.Key == cache.Key))
            {
                var _cache = CachesDeProdutos.Where(x => x.Key == cache.Key).FirstOrDefault();

                // An entry found under the same Key is still refetched once it is older than
                // TempoDeCacheMinutos.
                if (_cache.TemCache && (DateTime.Now - _cache.Data) <= TimeSpan.FromMinutes(QuameRa.Forms.Base.Local.LocalConfig.Instancia.TempoDeCacheMinutos))
                {
                    return _cache.Lista;
                }
            }

            Dictionary<string, string> param = new Dictionary<string, string>
                    {
                        { "per_page", QuameRa.Forms.Base.Local.LocalConfig.Instancia.RegistrosPorPagina.ToString("0") },
                        { "page", _page.ToString("0") },
                    };
            // Only one filter is sent, chosen in order: include when _filterId is set, else sku
            // when _filterSKU is set, else a free-text search.
            if (!string.IsNullOrWhiteSpace(_filter))
            {
                if (_filterId)
                    param.Add("include", _filter);
                else if (_filterSKU)
                    param.Add("sku", _filter);
                else
                    param.Add("search", _filter);
            }
            if (!string.IsNullOrWhiteSpace(status) && status != "Todos")
            {
                param.Add("status", status);
            }

            AddLog("Obtendo produtos...");
            List<Product> retornoAux = await wc.Product.GetAll(param);
            cache.Data = DateTime.Now;
            cache.Lista = retornoAux;
            // Any older entry under the same Key is dropped before adding, so each Key appears at
            // most once.
            if (CachesDeProdutos.Any(x => x.Key == cache.Key))
            {
                CachesDeProdutos.Remove(CachesDeProdutos.Where(x => x.Key == cache.Key).FirstOrDefault());
            }
            CachesDeProdutos.Add(cache);
            return retornoAux;
        }

        /// <summary>
        /// Same freshness rule and paging as GetAllCategories, with progress logged per page.
        /// </summary>
        public async Task<List<Product>> GetAllProducts()
        {
            if (QuameRa.Forms.Base.Local.LocalConfig.Instancia.TempoDeCacheMinutos > 0
                && CacheProdutos.TemCache
                && (DateTime.Now - CacheProdutos.Data) <= TimeSpan.FromMinutes(QuameRa.Forms.Base.Local.LocalConfig.Instancia.TempoDeCacheMinutos))
            {
                return CacheProdutos.Lista;
            }

            try
            {
                List<Product> listaProdutos = new List<Product>();
                int pagina = 1;
                List<Product> prodAux = new List<Product>();
                do
                {
                    Dictionary<string, string> param = new Dictionary<string, string>
                    {
                        { "per_page", QuameRa.Forms.Base.Local.LocalConfig.Instancia.RegistrosPorPagina.ToString("0") },
                        { "page", pagina.ToString("0") },
                    };
                    AddLog("Recebendo produtos página " + pagina.ToString() + " produtos por página: " + QuameRa.Forms.Base.Local.LocalConfig.Instancia.RegistrosPorPagina);
                    prodAux = await wc.Product.GetAll(param);
                    listaProdutos.AddRange(prodAux);
                    pagina++;
                } while (prodAux.Count >= QuameRa.Forms.Base.Local.LocalConfig.Instancia.RegistrosPorPagina);

                // Name order is kept by GravarProduct after later inserts.
                listaProdutos.Sort((a, b) => a.name.CompareTo(b.name));

                CacheProdutos.Data = DateTime.Now;
                CacheProdutos.Lista = listaProdutos;
                CacheProdutos.SaveCache();
                AddLog("Fim receber produtos");
                return listaProdutos;
            }
            catch (Exception ex)
            {
                AddLog("Erro ao receber produtos " + ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// The cached product is returned only when its id is present and the full-list cache is
        /// fresh; otherwise a single request is made and its result is not stored.
        /// </summary>
        public async Task<Product> GetProduct(int id)
        {
            if (CacheProdutos.Lista != null && CacheProdutos.Lista.Any(x => x.id == id))
            {
                if (QuameRa.Forms.Base.Local.LocalConfig.Instancia.TempoDeCacheMinutos > 0
                && CacheProdutos.TemCache
                && (DateTime.Now - CacheProdutos.Data) <= TimeSpan.FromMinutes(QuameRa.Forms.Base.Local.LocalConfig.Instancia.TempoDeCacheMinutos))
                {
                    return CacheProdutos.Lista.Where(x => x.id == id).FirstOrDefault();
                }
            }
            return await wc.Product.Get(id);
        }


        /// <summary>
        /// Each image without an id is uploaded before saving, in list order, and its src swapped
        /// for the upload result.
        /// </summary>
        public async Task<Product> GravarProduct(Product produto)
        {
            if (produto.images != null)
            {
                foreach (var image in produto.images)
                {
                    if (!image.id.HasValue)
                    {
                        AddLog("Enviando imagem " + image.src);
                        image.src = await Funcoes.Funcoes.UploadImage(image.src);
                    }
                }
            }
            // A null, zero or negative id inserts the product and copies the new id back;
            // otherwise the existing product is updated.
            if (!produto.id.HasValue || produto.id <= 0)
            {
                AddLog("Inserindo produto");
                var result = await wc.Product.Add(produto);
                produto.id = result.id;
                AddLog("Produto inserido com sucesso no ID " + result.id);
            }
            else
            {
                AddLog("Atualizando produto " + produto.id);
				await wc.Product.Update(produto.id.Value, produto);
                AddLog("Produto atualizado com sucesso");
            }
            // Swaps the cached product with the same id for the saved one and re-sorts by name,
            // leaving the cache timestamp as it was.
            if (CacheProdutos.Lista != null)
            {
                CacheProdutos.Lista.Remove(CacheProdutos.Lista.Where(x => x.id == produto.id).FirstOrDefault());
                CacheProdutos.Lista.Add(produto);
            }

            if (CacheProdutos.Lista != null)
                CacheProdutos.Lista.Sort((a, b) => a.name.CompareTo(b.name));
            return produto;
        }


        #endregion

        /// <summary>
        /// Replaces every cache with a new empty instance, including the per-query product caches.
        /// </summary>
        public static void LimparCache()
        {
            CacheProdutos = new Cache<WooCommerceNET.WooCommerce.v3.Product>();
            CacheCategorias = new Cache<ProductCategory>();
            CacheOrders = new Cache<Order>();
            CachesDeProdutos = new List<CacheProdutos>();
        }

        /// <summary>
        /// Clears only the product caches in place, leaving categories and orders untouched.
        /// </summary>
        public static void LimparCacheProdutos()
        {
            CacheProdutos.Clear();
            CachesDeProdutos.Clear();
        }

        /// <summary>
        /// Persists the three full-list caches; the per-query product caches are not saved.
        /// </summary>
        public static void SaveCache()
        {
            CacheProdutos.SaveCache();
            CacheCategorias.SaveCache();
            CacheOrders.SaveCache();
        }

        /// <summary>
        /// Loads the three full-list caches, typically before the first read so their stored
        /// timestamps can be checked.
        /// </summary>
        public static void LoadCache()
        {
            CacheProdutos.LoadCache();
            CacheCategorias.LoadCache();
            CacheOrders.LoadCache();
        }

        /// <summary>
        /// Calls the system_status endpoint through the raw client and deserializes its JSON into
        /// WooSystemStatus.
        /// </summary>
        public async Task<WooCommerceNETExtension.Service.WooSystemStatus> GetSystemStatus()
        {
            var json = await api.GetRestful("system_status");
            return Newtonsoft.Json.JsonConvert.DeserializeObject<WooCommerceNETExtension.Service.WooSystemStatus>(json);
        }

        /// <summary>
        /// Checks whether the store reports the same site URL as LocalConfig.Instancia.ApiUrl,
        /// which may differ from the URL given to the constructor.
        /// </summary>
        public async Task<bool> UrlValida()
        {
            WooCommerceNETExtension.Service.WooSystemStatus status = await GetSystemStatus();
            string auxUrl = QuameRa.Forms.Base.Local.LocalConfig.Instancia.ApiUrl;
            // Only one trailing slash is removed, matching site_url, which is compared without
            // one.
            if (auxUrl.EndsWith("/")) auxUrl = auxUrl.Remove(auxUrl.Length - 1);

            // Case is ignored by lowering both sides: a configured URL in capitals ending in a
            // slash still matches the store's lowercase site_url.
            return (status.environment.site_url.ToLower() == auxUrl.ToLower());
        }
    }
}
