/*
 * Tests WooCommerceService against the local store server that Store.Start launches. xUnit builds
 * a new test class instance for each test, so every test begins after Start has also rewritten
 * LocalConfig and cleared the cache. The tests cover paged listing of products, categories and
 * orders, the cache coming back after a clear and reload, and saving a category whose image is a
 * local file sent over FTP. They also cover adding and then updating an order, the certificate
 * callback installed when SSL errors are ignored, and sending credentials by header or by query,
 * including the error text the store returns.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Threading.Tasks;
using WooCommerceNET.WooCommerce.v3;
using WooManager.Service;
using Xunit;

namespace WooManager.Tests
{
    public class ServiceTests
    {
        public ServiceTests() => Store.Start();

        [Fact]
        public async Task GetAllPagesThroughTheWholeStoreAndTheCacheOutlivesARestart()
        {
            var woo = Store.Service();
            List<Product> produtos = await woo.GetAllProducts();
            // Store.Configure sets RegistrosPorPagina to 2, so getting three or more products
            // shows that more than one page was read.
            Assert.True(produtos.Count >= 3);
            Assert.Contains(produtos, p => p.name == "Boné Preto" && p.price == 35m);
            // Compares the names as returned with the same names sorted by current culture, so the
            // list must already arrive sorted by name.
            Assert.Equal(produtos.Select(p => p.name).OrderBy(n => n, StringComparer.CurrentCulture), produtos.Select(p => p.name));
            // "Nova" is left out because the other test in this class creates categories with that
            // name, and they stay in the same store process for the whole run.
            Assert.Equal(new[] { "Camisetas", "Canecas", "Roupas" }, (await woo.GetAllCategories()).Select(c => c.name).Where(n => n != "Nova").Take(3));
            // The buyer name is read from order meta_data under this key, and the cast expects the
            // value to be a string.
            Assert.Contains(await woo.GetAllOrders(), o => o.meta_data.Any(m => m.key == "Nome do comprador" && (string)m.value == "Maria Silva"));

            // Clears and reloads the cache. The test expects the same product ids in the same
            // order afterwards, and the categories cache still marked as holding data, so the
            // cache must be restored, not lost.
            WooCommerceService.LimparCache();
            WooCommerceService.LoadCache();
            Assert.Equal(produtos.Select(p => p.id), WooCommerceService.CacheProdutos.Lista.Select(p => p.id));
            Assert.True(WooCommerceService.CacheCategorias.TemCache);
        }

        [Fact]
        public async Task GravarCategoryUploadsItsImageAndGravarPedidoAddsThenUpdates()
        {
            var woo = Store.Service();
            // A GUID file name keeps each upload distinct inside the shared FTP folder.
            string png = Path.Combine(Store.Data, Guid.NewGuid() + ".png");
            new Bitmap(8, 8).Save(png);
            // The image src is a local path. The expected result is that the file lands in the FTP
            // directory and src becomes the uploads URL (FTPUrlPath plus the file name).
            var category = await woo.GravarCategory(new ProductCategory { name = "Nova", image = new ProductCategoryImage { src = png } });
            Assert.True(category.id > 0);
            Assert.Equal(Store.Url + "/uploads/" + Path.GetFileName(png), category.image.src);
            Assert.True(File.Exists(Path.Combine(Store.Data, "ftp", Path.GetFileName(png))));

            // The first call adds the order and returns its id. The second call, with that id, is
            // expected to update the same order instead of adding another.
            var pedido = await woo.GravarPedido(new Order { status = "pending" });
            Assert.True(pedido.id > 0);
            pedido.status = "completed";
            await woo.GravarPedido(pedido);
            // Cleared so that the status is read from the store again, not from data cached before
            // the update.
            WooCommerceService.LimparCache();
            Assert.Equal("completed", (await woo.GetAllOrders()).Single(o => o.id == pedido.id).status);
            // When read back from the store, the category image points at its /media/ address, not
            // at the uploads URL that was sent.
            Assert.StartsWith(Store.Url + "/media/", (await woo.GetAllCategories()).Single(c => c.id == category.id).image.src);
        }

        [Fact]
        public void IgnoringSslTrustsTheStoresHostOnly()
        {
            // Built with SSL errors ignored; the test then reads the process-wide
            // ServicePointManager callback that this leaves installed.
            new WooCommerceService("https://127.0.0.1:" + Store.Port, "ck_woomanager", "cs_woomanager", true, true);
            try
            {
                var callback = ServicePointManager.ServerCertificateValidationCallback;
                // A chain error is accepted for a request to the store's own host but rejected for
                // any other host.
                Assert.True(callback(WebRequest.Create("https://127.0.0.1:" + Store.Port + "/wp-json/wc/v3/products"), null, null, SslPolicyErrors.RemoteCertificateChainErrors));
                Assert.False(callback(WebRequest.Create("https://example.org/"), null, null, SslPolicyErrors.RemoteCertificateChainErrors));
            }
            finally
            {
                // The callback is global to the process, so it is reset to keep later HTTPS
                // requests from inheriting it.
                ServicePointManager.ServerCertificateValidationCallback = null;
            }
        }

        [Fact]
        public async Task AuthenticationByHeaderOrQueryAndTheStoresErrors()
        {
            // header: false sends the key and secret in the query string instead of a header.
            Assert.True(await Store.Service(header: false).UrlValida());
            Assert.NotNull(await Store.Service(header: false).GetProduct(101));
            // A wrong secret must come back as a plain Exception whose message is the status line
            // followed by the store's message.
            var ex = await Assert.ThrowsAsync<Exception>(() => Store.Service("cs_errado", header: false).GetProduct(101));
            Assert.Equal("401 Unauthorized: Consumer secret is invalid.", ex.Message);
            ex = await Assert.ThrowsAsync<Exception>(() => Store.Service().GetProduct(9999));
            Assert.Contains("Invalid ID.", ex.Message);
            // An image with id 0 and a src the store cannot fetch makes the store reject the
            // product.
            ex = await Assert.ThrowsAsync<Exception>(() => Store.Service().GravarProduct(new Product { name = "Sem imagem", images = new List<ProductImage> { new ProductImage { id = 0, src = Store.Url + "/media/nada.png" } } }));
            Assert.Contains("Error getting remote image", ex.Message);
        }
    }
}
