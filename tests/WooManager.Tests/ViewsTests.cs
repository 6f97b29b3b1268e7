/*
 * Opens list screens on the shared UI thread and checks what they load from the store: categories
 * with their parent names and a text filter, orders with buyer names and status, and the status
 * message when the secret is wrong.
 */
using System.Linq;
using System.Windows.Forms;
using QuameRa.Forms.Base.Controles;
using QuameRa.Forms.Base.Local;
using WooManager.ViewModel;
using WooManager.Views;
using Xunit;

namespace WooManager.Tests
{
    public class ViewsTests
    {
        public ViewsTests() => Store.Start();

        /// <summary>
        /// Returns only after the status label moves away from its initial "Status" and the
        /// progress control hides, so the first load has finished before the test reads the screen.
        /// </summary>
        private static T Open<T>() where T : Form, new()
        {
            var form = Ui.Run(() => { var f = new T(); f.Show(); return f; });
            Ui.WaitStatus(form, "Status");
            return form;
        }

        [Fact]
        public void CategoriesListWithParentsAndFilter()
        {
            var form = Open<FormListaCategorias>();
            // The list is read once, and the later checks use this same instance, so filtering is
            // expected to change it in place.
            var categorias = Ui.Run(() => Ui.Field<ListaCategoriaViewModel>(form, "model").Categorias);
            Ui.Run(() =>
            {
                Assert.Equal(categorias.Count + " Categorias", Ui.Status(form));
                Assert.Equal("Roupas", categorias.Single(c => c.Name == "Camisetas").Ascendente);
                Assert.Equal(categorias.Count, Ui.Field<SiDataGridView>(form, "siDataGridView1").Rows.Count);
                // Resetting the label lets the wait below see the new count produced by the
                // filter.
                Ui.Field<Label>(form, "labelStatus").Text = "Status";
                // Setting the text triggers the filter; "cam" is expected to leave Camisetas as
                // the only category.
                Ui.Field<SiTextBox>(form, "siTextBoxFiltro").Text = "cam";
            });
            Ui.WaitFor(() => Ui.Status(form) == "1 Categorias");
            // Waits separately for the image, which is expected to be 64 pixels wide.
            Ui.WaitFor(() => categorias.Single().Imagem.Width == 64);
            Assert.Equal("Roupas", categorias.Single().Ascendente);
            Ui.Run(() => form.Dispose());
        }

        [Fact]
        public void OrdersListWithBuyerNames()
        {
            var form = Open<FormListaPedidos>();
            Ui.Run(() =>
            {
                var ordens = Ui.Field<ListaOrderViewModel>(form, "model").Ordens;
                Assert.Equal(ordens.Count + " Pedidos", Ui.Status(form));
                Assert.Equal("João Souza", ordens.Single(o => o.Id == 502).Name);
                Assert.Equal("completed", ordens.Single(o => o.Id == 502).Status);
                form.Dispose();
            });
        }

        [Fact]
        public void AWrongSecretShowsTheErrorOnBothScreens()
        {
            // Changes the secret in the shared LocalConfig and clears the cache, so both screens
            // fetch with it instead of reusing cached data; finally restores the settings.
            LocalConfig.Instancia.ApiSecret = "cs_errado";
            WooManager.Service.WooCommerceService.LimparCache();
            try
            {
                foreach (Form form in new Form[] { Open<FormListaCategorias>(), Open<FormListaPedidos>() })
                    Ui.Run(() =>
                    {
                        Assert.Equal("Error: 401 Unauthorized: Consumer secret is invalid.", Ui.Status(form));
                        form.Dispose();
                    });
            }
            finally
            {
                Store.Configure();
            }
        }
    }
}
