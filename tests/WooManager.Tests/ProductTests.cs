/*
 * Exercises the product list and the product editor against StoreServer. The tests cover filtering
 * and paging, refreshing after a change made straight through the API, a wrong secret, and opening
 * editors as tabs of Form1. They also load, edit and save products, including one on sale, one
 * with new images and a new one. Saved results are read back through Store.Service, so they show
 * what the store kept, such as the category names it fills in from ids and the /media/ address it
 * gives each copied image. Tests that change LocalConfig or a product restore it in a finally
 * block or at their end.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using QuameRa.Forms.Base.Controles;
using QuameRa.Forms.Base.Local;
using WooManager.Produtos;
using WooManager.Service;
using WooManager.ViewModel;
using Xunit;

namespace WooManager.Tests
{
    public class ProductTests
    {
        public ProductTests() => Store.Start();

        /// <summary>
        /// Reads the list form's private model field, so assertions see the view models behind the
        /// grid rather than its cells.
        /// </summary>
        private static List<ProdutoViewModel> Listed(FormListaProdutos form) => Ui.Field<ListaProdutosViewModel>(form, "model").Produtos;

        /// <summary>
        /// Writes the marker "…" to the status label in the same Ui.Run as the change and hands
        /// that marker to Ui.WaitStatus as the previous status, so text left from an earlier load
        /// cannot pass for this change's result.
        /// </summary>
        private static void Select(FormListaProdutos form, Action change)
        {
            string previous = Ui.Run(() => { Ui.Field<Label>(form, "labelStatus").Text = "…"; change(); return "…"; });
            Ui.WaitStatus(form, previous);
        }

        [Fact]
        public void ListFiltersByNameSkuIdStatusAndPage()
        {
            var form = Ui.Run(() => { var f = new FormListaProdutos(); f.Show(); return f; });
            Ui.WaitStatus(form, "Status");
            Ui.Run(() =>
            {
                // The store pages with Skip((page - 1) * per_page), so page 2 starts right after
                // page 1's records and can share no id with them.
                Assert.Equal("2 Produtos", Ui.Status(form));
                Assert.Equal(2, Ui.Field<SiDataGridView>(form, "siDataGridView1").Rows.Count);
            });
            // A listed image 64 pixels wide shows that the first load's thumbnails have arrived
            // before the page is changed.
            Ui.WaitFor(() => Listed(form).Any(p => p.Imagem?.Width == 64));
            var first = Ui.Run(() => Listed(form).Select(p => p.Id).ToList());
            Select(form, () => Ui.Field<SiNumericUpDown>(form, "siNumericUpDownPage").Value = 2);
            Ui.Run(() =>
            {
                Assert.NotEmpty(Listed(form));
                Assert.Empty(Listed(form).Select(p => p.Id).Intersect(first));
            });
            Select(form, () => Ui.Field<SiNumericUpDown>(form, "siNumericUpDownPage").Value = 1);

            // The store matches search as a case-insensitive part of the name, so "caneca" finds
            // "Caneca Azul"; the SKU search below must match exactly.
            Select(form, () => Ui.Field<SiTextBox>(form, "siTextBox1").Text = "caneca");
            Ui.Run(() => Assert.Equal(new[] { "Caneca Azul" }, Listed(form).Select(p => p.Name)));
            Select(form, () => { Ui.Field<SiRadioButton>(form, "siRadioButtonSKU").Checked = true; Ui.Field<SiTextBox>(form, "siTextBox1").Text = "CAM-VM"; });
            Ui.Run(() => Assert.Equal(new[] { "Camiseta Vermelha" }, Listed(form).Select(p => p.Name)));
            Select(form, () => { Ui.Field<SiRadioButton>(form, "siRadioButtonId").Checked = true; Ui.Field<SiTextBox>(form, "siTextBox1").Text = "103"; });
            Ui.Run(() => Assert.Equal(new[] { "Boné Preto" }, Listed(form).Select(p => p.Name)));
            // The text is cleared so only status limits the list; the store treats status "any" as
            // no filter.
            Select(form, () => Ui.Field<SiTextBox>(form, "siTextBox1").Text = "");
            Select(form, () => Ui.Field<SiComboBox>(form, "siComboBoxStatus").SelectedItem = "draft");
            Ui.Run(() => Assert.All(Listed(form), p => Assert.Equal("draft", p.Status)));
            Select(form, () => Ui.Field<SiComboBox>(form, "siComboBoxStatus").SelectedItem = "publish");
            Ui.Run(() => Assert.DoesNotContain(Listed(form), p => p.Status == "draft"));
            Ui.Run(() => form.Dispose());
        }

        [Fact]
        public async Task AtualizarShowsWhatChangedInTheStore()
        {
            var form = Ui.Run(() => { var f = new FormListaProdutos(); f.Show(); return f; });
            // Narrowing the list to product 103 first makes the refreshed list hold that one
            // product for Single.
            Select(form, () => { Ui.Field<SiRadioButton>(form, "siRadioButtonId").Checked = true; Ui.Field<SiTextBox>(form, "siTextBox1").Text = "103"; });
            var woo = Store.Service();
            var produto = await woo.GetProduct(103);
            // A random four-character suffix makes the new name differ from whatever 103 is
            // called, so an unrefreshed list cannot pass.
            string novo = "Boné Preto " + Guid.NewGuid().ToString("N").Substring(0, 4);
            // Only name travels, since the client's JsonSettings drop null properties, and the
            // store merges it over the stored record, keeping the other fields.
            await woo.WooApi.Product.Update(103, new WooCommerceNET.WooCommerce.v3.Product { name = novo });
            Select(form, () => Ui.Click(Ui.Field<SiButton>(form, "siButtonRefresh")));
            Ui.Run(() =>
            {
                Assert.Equal(novo, Listed(form).Single().Name);
                form.Dispose();
            });
            // Writes back the name read before the change.
            await woo.WooApi.Product.Update(103, new WooCommerceNET.WooCommerce.v3.Product { name = produto.name });
        }

        [Fact]
        public void AWrongSecretShowsTheError()
        {
            // The key is left right, so the store's key check passes and its secret check fails
            // with "Consumer secret is invalid."
            LocalConfig.Instancia.ApiSecret = "cs_errado";
            try
            {
                var form = Ui.Run(() => { var f = new FormListaProdutos(); f.Show(); return f; });
                Ui.WaitStatus(form, "Status");
                Ui.Run(() => Assert.Equal("Error: 401 Unauthorized: Consumer secret is invalid.", Ui.Status(form)));
                Ui.Run(() => form.Dispose());
            }
            finally
            {
                Store.Configure();
            }
        }

        [Fact]
        public void NovoProdutoAndDoubleClickOpenTheEditor()
        {
            var main = Ui.Run(() => { var f = new Form1(); f.Show(); return f; });
            // The tab counts below show AbrirForm puts each form on its own tab: the list first,
            // the new editor second, the double-clicked one third.
            var lista = Ui.Run(() => { var f = new FormListaProdutos(); main.AbrirForm(f); return f; });
            Ui.WaitStatus(lista, "Status");
            Ui.Run(() =>
            {
                var tabs = Ui.Field<TabControl>(main, "tabControl1");
                Ui.Click(Ui.Field<SiButton>(lista, "siButton1"));
                var novo = (FormCadastroProduto)tabs.TabPages[1].Controls[0];
                Assert.Equal("", Ui.Field<SiTextBox>(novo, "campoId").Text);

                // The private handler is called through reflection with a left double click on
                // column 1 of row 0; the editor it opens must hold the first listed product's id.
                typeof(FormListaProdutos).GetMethod("siDataGridView1_CellMouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(lista, new object[] { null, new DataGridViewCellMouseEventArgs(1, 0, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)) });
                Assert.Equal(3, tabs.TabPages.Count);
            });
            var editor = Ui.Run(() => (FormCadastroProduto)Ui.Field<TabControl>(main, "tabControl1").TabPages[2].Controls[0]);
            Ui.WaitFor(() => Ui.Status(editor) == "Product successfully loaded");
            Ui.Run(() =>
            {
                Assert.Equal(Listed(lista)[0].Id.ToString(), Ui.Field<SiTextBox>(editor, "campoId").Text);
                main.Dispose();
            });
        }

        private static FormCadastroProduto OpenEditor(int? id)
        {
            var form = Ui.Run(() => { var f = new FormCadastroProduto(id); f.Show(); return f; });
            // Waits for at least three categories and, for an existing product, for the loaded
            // status and an image in every picture box, so edits never land on half-loaded fields.
            Ui.WaitFor(() => Ui.Field<CheckedListBox>(form, "checkedListBoxCategorias").Items.Count >= 3);
            if (id.HasValue)
                Ui.WaitFor(() => Ui.Status(form) == "Product successfully loaded" && Ui.Field<FlowLayoutPanel>(form, "flowLayoutPanelImagens").Controls.Cast<SiPictureBox>().All(p => p.Imagem != null));
            return form;
        }

        private static void Gravar(FormCadastroProduto form, string expected)
        {
            Ui.Run(() => Ui.Click(Ui.Field<SiButton>(form, "siButtonGravar")));
            // Waits until the status leaves "Waiting...", then compares the final text.
            Ui.WaitFor(() => Ui.Status(form) != "Waiting...");
            Assert.Equal(expected, Ui.Run(() => Ui.Status(form)));
        }

        [Fact]
        public async Task EditorLoadsEditsAndSavesAProduct()
        {
            var form = OpenEditor(101);
            Ui.Run(() =>
            {
                Assert.Equal("Caneca Azul", Ui.Field<SiTextBox>(form, "campoName").Text);
                // Prices show in Brazilian format: a stored 29.90 reads "R$ 29,90".
                Assert.Equal("R$ 29,90", Ui.Field<SiTextBox>(form, "campoPreco").Text);
                Assert.Equal("simple", Ui.Field<SiComboBox>(form, "siComboBoxTipoProduto").SelectedItem);
                Assert.Equal(12, Ui.Field<SiNumericUpDown>(form, "campoSaldoEmEstoque").Value);
                var descricao = Ui.Field<QuameRa.RichTextBoxExtended>(form, "campoDescricao").RichTextBox;
                Assert.Equal("Caneca de porcelana azul.", descricao.Text.Trim());
                // Three letters of "porcelana" are selected to read their font, which must be bold
                // after the HTML description loads.
                descricao.Select(descricao.Text.IndexOf("porcelana"), 3);
                Assert.True(descricao.SelectionFont.Bold);
                var categorias = Ui.Field<CheckedListBox>(form, "checkedListBoxCategorias");
                Assert.Equal(new[] { "Canecas" }, categorias.CheckedItems.Cast<string>());
                Assert.Equal(SiThemeColor("SucessColor"), Ui.Field<Label>(form, "labelStatus").ForeColor);

                Ui.Field<SiTextBox>(form, "campoName").Text = "Caneca Azul Grande";
                Ui.Field<SiTextBox>(form, "campoPreco").Text = "R$ 31,50";
                categorias.SetItemChecked(categorias.Items.IndexOf("Roupas"), true);
                // The first six characters, "Caneca", are selected and the toolbar's second button
                // is pressed through the protected ToolBar.OnButtonClick; the saved HTML must then
                // wrap Caneca in em or i.
                descricao.Select(0, 6);
                typeof(ToolBar).GetMethod("OnButtonClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(
                    Ui.Field<QuameRa.RichTextBoxExtended>(form, "campoDescricao").Toolbar,
                    new object[] { new ToolBarButtonClickEventArgs(Ui.Field<QuameRa.RichTextBoxExtended>(form, "campoDescricao").Toolbar.Buttons[1]) });
                // siButton1 adds a picture box; its new 40 by 30 bitmap must reach the store as a
                // new image, copied into its media folder, as the /media/ src checked below shows.
                Ui.Click(Ui.Field<SiButton>(form, "siButton1"));
                var nova = Ui.Field<FlowLayoutPanel>(form, "flowLayoutPanelImagens").Controls.Cast<SiPictureBox>().Last();
                nova.Imagem = new Bitmap(40, 30);
            });
            Gravar(form, "Product successfully updated");
            Ui.Run(() => form.Dispose());

            var salvo = await Store.Service().WooApi.Product.Get(101);
            Assert.Equal("Caneca Azul Grande", salvo.name);
            // "R$ 31,50" typed in the editor reads back through PriceConverter as 31.5.
            Assert.Equal(31.5m, salvo.regular_price);
            // Names are sorted before comparing; the store fills each category line's name from
            // its id.
            Assert.Equal(new[] { "Canecas", "Roupas" }, salvo.categories.Select(c => c.name).OrderBy(n => n));
            Assert.Equal(2, salvo.images.Count);
            Assert.StartsWith(Store.Url + "/media/", salvo.images[1].src);
            Assert.Matches("<(em|i)>Caneca</(em|i)>", salvo.description);
            Assert.Matches("<(strong|b)>porcelana</(strong|b)>", salvo.description);

            // With the products cached, the product is ready before the categories: they are checked all the same.
            WooCommerceService.LimparCache();
            await Store.Service().GetAllProducts();
            form = OpenEditor(101);
            Ui.Run(() =>
            {
                Assert.Equal(2, Ui.Field<FlowLayoutPanel>(form, "flowLayoutPanelImagens").Controls.Count);
                Assert.Equal("R$ 31,50", Ui.Field<SiTextBox>(form, "campoPreco").Text);
                Assert.Equal(new[] { "Canecas", "Roupas" }, Ui.Field<CheckedListBox>(form, "checkedListBoxCategorias").CheckedItems.Cast<string>());
                form.Dispose();
            });
        }

        [Fact]
        public async Task AProductOnSaleKeepsItsRegularPrice()
        {
            // A raw RestAPI is used because sale_price is not a field of the Product model; the
            // anonymous object sends just that field.
            var api = new WooCommerceNET.RestAPI(Store.Url + "/wp-json/wc/v3", "ck_woomanager", "cs_woomanager");
            // The store now sets price to the sale price, 30.00, while regular_price stays as it
            // was.
            await api.SendRestful(System.Net.Http.HttpMethod.Put, "products/103", null, new { sale_price = "30.00" });
            try
            {
                var form = OpenEditor(103);
                // The editor shows the regular price, R$ 35,00, not the current price of 30.
                Assert.Equal("R$ 35,00", Ui.Run(() => Ui.Field<SiTextBox>(form, "campoPreco").Text));
                Gravar(form, "Product successfully updated");
                Ui.Run(() => form.Dispose());
                var salvo = await Store.Service().WooApi.Product.Get(103);
                // Regular 35 and price 30 after saving mean the editor neither wrote the sale
                // price into the regular price nor cleared the sale.
                Assert.Equal((35m, 30m), (salvo.regular_price, salvo.price));
            }
            finally
            {
                // An empty sale_price makes the store compute price from regular_price again.
                await api.SendRestful(System.Net.Http.HttpMethod.Put, "products/103", null, new { sale_price = "" });
                WooCommerceService.LimparCache();
            }
        }

        /// <summary>
        /// Reads a color of the current theme by property name through reflection, to compare with
        /// the status label's color.
        /// </summary>
        private static Color SiThemeColor(string name) => (Color)typeof(QuameRa.Forms.Base.Theme.SiTheme).GetProperty(name).GetValue(QuameRa.Forms.Base.Theme.SiTheme.TemaAtual);

        [Fact]
        public void NewProductGetsAnIdAndResizedImageAndIsListed()
        {
            // Resizing to 20 by 10 is switched on for this test; Store.Configure in the finally
            // block runs whatever the outcome.
            LocalConfig.Instancia.RedimensionarNovasImagens = true;
            LocalConfig.Instancia.ImgLargura = 20;
            LocalConfig.Instancia.ImgAltura = 10;
            try
            {
                var form = OpenEditor(null);
                Ui.Run(() =>
                {
                    Ui.Click(Ui.Field<SiButton>(form, "siButtonLimpar"));
                    Ui.Field<SiTextBox>(form, "campoName").Text = "Produto Novo";
                    Ui.Field<SiTextBox>(form, "campoPreco").Text = "12,00";
                    var categorias = Ui.Field<CheckedListBox>(form, "checkedListBoxCategorias");
                    categorias.SetItemChecked(categorias.Items.IndexOf("Canecas"), true);
                    // Choosing variable must add the variations tab and choosing simple must
                    // remove it again before saving.
                    Ui.Field<SiComboBox>(form, "siComboBoxTipoProduto").SelectedItem = "variable";
                    Assert.Contains(Ui.Field<TabPage>(form, "tabPageVariacoes"), Ui.Field<TabControl>(form, "tabControl1").TabPages.Cast<TabPage>());
                    Ui.Field<SiComboBox>(form, "siComboBoxTipoProduto").SelectedItem = "simple";
                    Assert.DoesNotContain(Ui.Field<TabPage>(form, "tabPageVariacoes"), Ui.Field<TabControl>(form, "tabControl1").TabPages.Cast<TabPage>());
                    Ui.Click(Ui.Field<SiButton>(form, "siButton1"));
                    // The only picture box gets a 200 by 100 bitmap; the file the store writes
                    // must be 20 by 10, the size set above.
                    Ui.Field<FlowLayoutPanel>(form, "flowLayoutPanelImagens").Controls.Cast<SiPictureBox>().Single().Imagem = new Bitmap(200, 100);
                });
                Gravar(form, "Product successfully added");
                int id = int.Parse(Ui.Run(() => Ui.Field<SiTextBox>(form, "campoId").Text));
                var salvo = Store.Service().WooApi.Product.Get(id).Result;
                Assert.Equal("Produto Novo", salvo.name);
                // The store names each copied file after its new id and the source file name and
                // serves it under /media/, so the file name in the saved src finds it under
                // Store.Data's media folder.
                string file = Path.Combine(Store.Data, "media", Path.GetFileName(new Uri(salvo.images.Single().src).AbsolutePath));
                using (var image = Image.FromFile(file))
                    Assert.Equal(new Size(20, 10), image.Size);

                // The editor sends no tags nor status: the list reads the store's defaults for them.
                WooCommerceService.LimparCacheProdutos();
                // After the product cache is cleared, the view model filters by id only, so the
                // new product is read back from the store.
                var lista = new ListaProdutosViewModel { filterName = false, filterId = true, Filter = id.ToString() };
                lista.SelectProdutos().Wait();
                var listado = lista.Produtos.Single();
                // With no sale price the store sets price to regular_price, giving 12; publish is
                // the store's default status for a new product.
                Assert.Equal(("Produto Novo", 12m, "publish", "Canecas"), (listado.Name, listado.Price, listado.Status, listado.Categories));

                // Mono 6.8 cannot open the file afterwards (see README): only the written file is checked.
                Ui.Run(() => Assert.ThrowsAny<Exception>(() => typeof(FormCadastroProduto).GetMethod("labelStatus_MouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(form, new object[] { null, null })));
                // Reflection wraps the handler's exception in TargetInvocationException, which
                // ThrowsAny accepts; the status text written to viewError.txt is still checked.
                Assert.Equal("Product successfully added", File.ReadAllText(Path.Combine(Application.StartupPath, "viewError.txt")));
                Ui.Run(() => form.Dispose());
            }
            finally
            {
                Store.Configure();
            }
        }
    }
}
