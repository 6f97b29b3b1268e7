/*
 * Fetches one page of products through WooCommerceService using the current filter, page and
 * status settings, and rebuilds Produtos from the result. A flag drops calls made while a fetch is
 * running. The old entries are disposed only after the new data arrives, so a failed request
 * leaves the previous list in place. Each product starts its own image download, and finished
 * downloads are raised again with the product's position in Produtos. Errors are logged and
 * rethrown to the caller.
 */
using WooCommerceNET.WooCommerce.v3;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using WooManager.Service;
using QuameRa.Forms.Base.Local;
using QuameRa.Common;
using System;

namespace WooManager.ViewModel
{
    public class ListaProdutosViewModel : IDisposable
    {
        WooCommerceService woo = null;
        /// <summary>
        /// Blocks overlapping fetches. It is set before the first await and cleared in finally, so
        /// it is reset even when the request fails.
        /// </summary>
        bool selecionandoProdutos = false;
        public string Filter { get; set; }
        public int PerPage { get; set; } = 20;
        public int Page { get; set; } = 1;
        public string FiltroStatus { get; set; } = "Todos";
        public bool filterName { get; set; } = true;
        public bool filterSKU { get; set; } = false;
        public bool filterId { get; set; } = false;
        public List<ProdutoViewModel> Produtos { get; set; } = new List<ProdutoViewModel>();

        public ListaProdutosViewModel()
        {
            woo = new WooCommerceService(LocalConfig.Instancia.ApiUrl, LocalConfig.Instancia.ApiKey, LocalConfig.Instancia.ApiSecret, LocalConfig.Instancia.HeaderAuth, LocalConfig.Instancia.IgnoreSSL);
        }

        public DateTime DataCache
        {
            get { return WooCommerceService.CacheProdutos.Data; }
        }

        public async Task SelectProdutos()
        {
            // A second call made during a fetch returns at once without waiting, and Produtos is
            // left as the first call builds it.
            if (selecionandoProdutos) return;
                        
            try
            {
                selecionandoProdutos = true;

                List<Product> retornoAux = await woo.GetProducts(filterId, filterSKU, Filter, Page, FiltroStatus);
                // Disposes and clears the old entries only at this point, after the request has
                // succeeded.
                this.Dispose();

                int i = 0;
                foreach (var p in retornoAux)
                {
                    ProdutoViewModel produto      = new ProdutoViewModel();
                    produto.Id                    = p.id.Value;
                    produto.Sku                   = p.sku;
                    produto.Name                  = p.name;
                    produto.Price                 = p.price;
                    produto.StockStatus           = p.stock_status;
                    produto.StockValue            = p.stock_quantity;
                    // Turns the category and tag names into one comma-separated text each, e.g.
                    // Shirts, Sale.
                    produto.Categories            = string.Join(", ", p.categories.Select(x => x.name));
                    produto.Tags                  = string.Join(", ", p.tags.Select(x => x.name));
                    produto.Featured              = p.featured;
                    produto.Date                  = p.date_modified;
                    produto.Status                = p.status;
                    produto.Type                  = p.type;
                    produto.ImageUrl              = p.images?.FirstOrDefault()?.src;
                    produto.GetImage();
                    // Copies i so each handler keeps its own position; the lambda writes it into
                    // the event args before passing the event on.
                    int index = i;
                    produto.ImageDownloaded += (ss, ee) =>
                    {
                        if (ImageDownloaded != null)
                        {
                            ee.Index = index;
                            this.ImageDownloaded(ss, ee);
                        }
                    };
                    i++;
                    this.Produtos.Add(produto);
                }
            }
            catch (Exception ex)
            {
                WooCommerceService.AddLog("Erro ao selecionar produtos " + ex.Message);
                throw ex;
            }
            finally
            {
                selecionandoProdutos = false;
            }
        }

        /// <summary>
        /// Disposes every product's image and empties the list; SelectProdutos also calls this to
        /// drop the previous page.
        /// </summary>
        public void Dispose()
        {
            for(int a=0; a < this.Produtos.Count; a++)
                this.Produtos[a].Dispose();

            this.Produtos.Clear();
        }

        public event ImageDownloadedHandler ImageDownloaded;

        public delegate void ImageDownloadedHandler(object sender, ImageEventArgs e);
    }
}
