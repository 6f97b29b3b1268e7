/*
 * Holds the display data for one product, including an image that starts as a 1x1 placeholder and
 * is replaced when GetImage finishes downloading ImageUrl. The download is not awaited and reports
 * success through ImageDownloaded with Index set to -1. The list view models overwrite that Index
 * with the item's position. The static arrays hold the strings for product type, status,
 * visibility, tax, stock status and backorders. ImageEventArgs carries the id and position of the
 * item whose image arrived.
 */
using WooCommerceNET.WooCommerce.v3;
using WooManager.Service;
using QuameRa.Forms.Base.Local;
using QuameRa.Common;
using QuameRa.Common.Extensions;
using System;
using System.Drawing;

namespace WooManager.ViewModel
{
    public class ImageEventArgs : EventArgs
    {
        public int Id { get; set; }
        public int Index { get; set; }
    }

    public class ProdutoViewModel : IDisposable
    {
        public static string[] productTypes = new string[] 
            { "simple", "variable", "external" };

        public static string[] productStatus = new string[] 
            { "publish", "draft", "pending", "private" };

        public static string[] productVisibility = new string[] 
            { "visible", "catalog", "search", "hidden" };

        public static string[] productTax = new string[] 
            { "taxable", "shipping", "none" };

        public static string[] productStockStatus = new string[] 
            { "instock", "outofstock", "onbackorder" };

        public static string[] productBackorders = new string[] 
            { "no", "notify", "yes" };

        public int Id { get; set; }
        public string Sku { get; set; }
        public string Name { get; set; }

        public decimal? Price { get; set; }

        public string StockStatus { get; set; }

        public int? StockValue { get; set; }

        public string Categories { get; set; }
        public string Tags { get; set; }
        public bool? Featured { get; set; }
        public DateTime? Date { get; set; }

        public string Status { get; set; }

        public string Type { get; set; }

        public string ImageUrl { get; set; }
        /// <summary>
        /// Starts as a 1x1 bitmap so a view has an image to draw before the download completes.
        /// </summary>
        public Image Imagem { get; set; } = new Bitmap(1,1);

        public event ImageDownloadedHandler ImageDownloaded;

        /// <summary>
        /// A blank URL leaves the placeholder untouched; being async void, this cannot be awaited.
        /// </summary>
        public async void GetImage()
        {
            if (!string.IsNullOrWhiteSpace(ImageUrl))
            {
                try
                {
                    var img = await ImageUrl.ToImageFromUrl(true);
                    if (img != null)
                    {
                        this.Imagem = img;
                        // Index is -1 here because the item does not know its place in a list; the
                        // list view model's handler sets it before passing the event on.
                        this.ImageDownloaded?.Invoke(this, new ImageEventArgs() { Id = this.Id, Index = -1});
                    }
                }
                catch (Exception ex)
                {
                    WooCommerceService.AddLog("Erro no download da imagem " + ex.Message);
                    // After logging, Imagem becomes null, so views must cope with a missing image.
                    this.Imagem = null;
                }
            }
        }

        public void Dispose()
        {
            // The null check covers an image cleared by a failed download.
            this.Imagem?.Dispose();
        }

        public delegate void ImageDownloadedHandler(object sender, ImageEventArgs e);
    }
}
