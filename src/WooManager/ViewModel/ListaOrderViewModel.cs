/*
 * Fetches every order through WooCommerceService and wraps each one in an OrderViewModel that
 * keeps the full Order with its id and status. orderStatus holds the order status strings, with
 * "any" first. DataCache exposes the time stored in the shared order cache.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using WooCommerceNET.WooCommerce.v3;
using QuameRa.Forms.Base.Local;
using WooManager.Service;
using System;
using System.Linq;

namespace WooManager.ViewModel
{
    public class ListaOrderViewModel
    {
        WooCommerceService woo = null;

        public static string[] orderStatus = new string[]
           { "any", "pending", "processing", "on-hold", "completed", "cancelled", "refunded", "failed", "trash" };

        public string Filter { get; set; }
        public List<OrderViewModel> Ordens { get; set; } = new List<OrderViewModel>();

        public ListaOrderViewModel()
        {
            woo = new WooCommerceService(LocalConfig.Instancia.ApiUrl, LocalConfig.Instancia.ApiKey, LocalConfig.Instancia.ApiSecret, LocalConfig.Instancia.HeaderAuth, LocalConfig.Instancia.IgnoreSSL);
        }

        public DateTime DataCache
        {
            get { return WooCommerceService.CacheOrders.Data; }
        }

        public async Task SelectOrders()
        {
            // Replaces the previous contents on every call instead of adding to them.
            Ordens.Clear();
            List<Order> retornoAux = await woo.GetAllOrders();

            foreach (var p in retornoAux)
            {
                OrderViewModel ordem = new OrderViewModel();
                ordem.Id = p.id.Value;
                ordem.OrderObj = p;
                ordem.Status = p.status;
                this.Ordens.Add(ordem);
            }
        }

    }

    public class OrderViewModel
    {
        public int Id { get; set; }
        public string Name
        {
            get
            {
                // Reads the buyer name from the meta entry keyed "Nome do comprador"; a missing
                // order, metadata list, entry or value gives "noname".
                return OrderObj?.meta_data?.Where(x => x.key == "Nome do comprador")?.FirstOrDefault()?.value?.ToString() ?? "noname";
            }
        }
        public DateTime Data { get; set; }

        public Order OrderObj { get; set; }

        public string Status { get; set; }
    }
}
