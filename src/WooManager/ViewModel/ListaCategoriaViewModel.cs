/*
 * Loads all product categories through WooCommerceService, can narrow them with a case-insensitive
 * name filter, and turns each one into a CategoriaViewModel for display. Each category starts its
 * own image download without waiting for it. When a download finishes, the list view model raises
 * the event again with the item's position in Categorias, so a view can refresh just that row.
 * Parent names are looked up in the full, unfiltered category list.
 */
using WooCommerceNET.WooCommerce.v3;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using WooManager.Service;
using QuameRa.Forms.Base.Local;
using QuameRa.Common;
using QuameRa.Common.Extensions;
using System;
using System.Drawing;

namespace WooManager.ViewModel
{
    public class ListaCategoriaViewModel 
    {
        WooCommerceService woo = null;

        public string Filter { get; set; }

        public List<CategoriaViewModel> Categorias { get; set; } = new List<CategoriaViewModel>();

        public ListaCategoriaViewModel()
        {
            woo = new WooCommerceService(LocalConfig.Instancia.ApiUrl, LocalConfig.Instancia.ApiKey, LocalConfig.Instancia.ApiSecret, LocalConfig.Instancia.HeaderAuth, LocalConfig.Instancia.IgnoreSSL);
        }

        public DateTime DataCache
        {
            get { return WooCommerceService.CacheCategorias.Data; }
        }

        public async Task SelectCategorias()
        {
            // Disposes the previous images before clearing, since each entry holds a Bitmap; ?.
            // skips entries whose image was set to null.
            Categorias.ForEach(c => c.Imagem?.Dispose());
            Categorias.Clear();
            List<ProductCategory> todas = await woo.GetAllCategories();
            List<ProductCategory> retornoAux = todas;

            // Where builds a new list, so todas stays complete and parents that the filter
            // excludes can still be named below.
            if (!string.IsNullOrWhiteSpace(Filter))
                retornoAux = retornoAux.Where((x) => x.name.ToLower().Contains(Filter.ToLower())).ToList();

            int i = 0;
            foreach (var p in retornoAux)
            {
                CategoriaViewModel categoria = new CategoriaViewModel();
                categoria.Id = p.id.Value;
                categoria.Name = p.name;
                categoria.ImageUrl = p.image?.src;

                if (p.parent.HasValue && p.parent > 0)
                {
                    categoria.Parent = p.parent;
                    // Falls back to an empty string when the parent id is not among the fetched
                    // categories.
                    categoria.Ascendente = todas.Where(x => x.id == p.parent).FirstOrDefault()?.name ?? "";
                }

                categoria.GetImage();
                // Copies i so each handler keeps its own position, e.g. the third category gets 2,
                // which matches its slot in Categorias once it is added below.
                int index = i;
                categoria.ImageDownloaded += (ss, ee) =>
                {
                    if (ImageDownloaded != null)
                    {
                        ee.Index = index;
                        this.ImageDownloaded(ss, ee);
                    }
                };
                i++;
                this.Categorias.Add(categoria);
            }
        }
                

        public event ImageDownloadedHandler ImageDownloaded;

        public delegate void ImageDownloadedHandler(object sender, ImageEventArgs e);
    }

    public class CategoriaViewModel
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string ImageUrl { get; set; }
        public int? Parent { get; set; }
        public string Ascendente { get; set; }
        public Image Imagem { get; set; } = new Bitmap(1, 1);


        public event ImageDownloadedHandler ImageDownloaded;

        /// <summary>
        /// Because this is async void, callers cannot await it; completion is signalled only
        /// through ImageDownloaded, and failures are caught here.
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
                        this.ImageDownloaded?.Invoke(this, new ImageEventArgs() { Id = this.Id, Index = -1 });
                    }
                }
                catch (Exception)
                {
                    // A failed download leaves Imagem null rather than the 1x1 placeholder.
                    this.Imagem = null;
                }
            }
        }


        public delegate void ImageDownloadedHandler(object sender, ImageEventArgs e);
    }

}
