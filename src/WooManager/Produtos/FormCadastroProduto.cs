/*
 * Edits a single store product in a tabbed form, loading it from and saving it to the store
 * service. The constructor builds the service client from LocalConfig, fills the option lists and
 * starts downloading categories. On load, an id above zero fetches the product, waits for the
 * categories, and SourceToScreen copies its fields into the controls. Saving runs ScreenToSource
 * to write the controls back into the same Product object, then GravarProduct sends it, and the
 * returned product replaces the field. The checked category list and the categorias list share
 * index positions, and each picture box's Tag tells whether its image is unchanged.
 */
using MarkupConverter;
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using QuameRa.Forms.Base.Controles;
using QuameRa.Forms.Base.Extensions;
using QuameRa.Forms.Base.Local;
using WooCommerceNET.WooCommerce.v3;
using WooManager.Service;
using QuameRa.Common.Extensions;
using WooManager.Views;
using QuameRa.Forms.Base.Theme;

namespace WooManager.Produtos
{
    public class FormCadastroProduto : QuameRa.Forms.Base.FormBaseTab
    {
        /// <summary>
        /// Order matters here: woo must exist before GetCategorias uses it, and InitializeComponent
        /// must create the controls before PreencheOpcoes and GetCategorias fill them. A null id
        /// means a new product.
        /// </summary>
        public FormCadastroProduto(int? id = null)
        {
            woo = new WooCommerceService(LocalConfig.Instancia.ApiUrl, LocalConfig.Instancia.ApiKey, LocalConfig.Instancia.ApiSecret, LocalConfig.Instancia.HeaderAuth, LocalConfig.Instancia.IgnoreSSL);
            InitializeComponent();
            PreencheOpcoes();
            // The task is kept rather than awaited so that GetProduct can wait for the category
            // list before it marks checkboxes.
            carregandoCategorias = GetCategorias();
            Id = id;
        }
        private void PreencheOpcoes()
        {
            // SourceToScreen selects items by assigning the product's strings, so these lists must
            // hold the same string values the product uses.
            siComboBoxTax.Items.AddRange(WooManager.ViewModel.ProdutoViewModel.productTax);
            siComboBoxBackOrder.Items.AddRange(WooManager.ViewModel.ProdutoViewModel.productBackorders);
            siComboBoxStatusEstoque.Items.AddRange(WooManager.ViewModel.ProdutoViewModel.productStockStatus);
            siComboBoxTipoProduto.Items.AddRange(WooManager.ViewModel.ProdutoViewModel.productTypes);
            siComboBoxVisibility.Items.AddRange(WooManager.ViewModel.ProdutoViewModel.productVisibility);
            siComboBoxStatus.Items.AddRange(WooManager.ViewModel.ProdutoViewModel.productStatus);
        }
        /// <summary>
        /// Null until a product is loaded or saved; Limpar replaces it with an empty Product.
        /// </summary>
        private Product produto;
        private int? Id;
        private WooCommerceService woo;
        /// <summary>
        /// Same order as the items in checkedListBoxCategorias, so item i corresponds to
        /// categorias[i].
        /// </summary>
        private List<ProductCategory> categorias;
        private System.Threading.Tasks.Task carregandoCategorias;
        private void FormCadastroProduto_Load(object sender, EventArgs e)
        {
            // A null Id compares false here, so a new product skips loading. GetProduct is async
            // void, so Load returns before the fetch finishes.
            if (Id > 0)
            {
                GetProduct((int)Id);
            }
        }

        private async System.Threading.Tasks.Task GetCategorias()
        {
            // The continuation resumes on the UI context, so the list box can be cleared and
            // filled here; a null result leaves the list empty.
            categorias = await woo.GetAllCategories();
            checkedListBoxCategorias.Items.Clear();
            if (categorias != null)
            {
                foreach (ProductCategory categoria in categorias)
                {
                    // Items are added by name, unchecked, in list order; this index alignment is
                    // what both screen-copy methods rely on.
                    checkedListBoxCategorias.Items.Add(categoria.name, false);
                }
            }
        }
        private async void GetProduct(int id)
        {
            labelStatus.Text = "Waiting...";
            circularProgressBar1.Visible = true;
            try
            {
                // The product is fetched first; awaiting the category task afterwards ensures the
                // checkbox items exist before SourceToScreen marks them.
                produto = await woo.GetProduct(id);
                await carregandoCategorias;
                SourceToScreen();
                labelStatus.Text = "Product successfully loaded";
            }
            catch (Exception ex)
            {
                // "Error loading..." lowercases to contain "erro", so labelStatus_TextChanged
                // paints it with the error color.
                labelStatus.Text = "Error loading product: " + ex.Message;
            }
            // Reached after either success or a caught failure, so the spinner always hides.
            circularProgressBar1.Visible = false;
        }
        private void SourceToScreen()
        {
            // Each nullable field falls back to empty, false or 0 when the product has no value.
            campoId.Text = produto.id.HasValue ? produto.id.Value.ToString() : null;
            campoName.Text = produto.name;
            campoSku.Text = produto.sku;
            campoGerenciarEstoque.Checked = produto.manage_stock.HasValue ? produto.manage_stock.Value : false;
            campoVendaIndividual.Checked = produto.sold_individually.HasValue ? produto.sold_individually.Value : false;
            campoHabAvaliacoes.Checked = produto.reviews_allowed.HasValue ? produto.reviews_allowed.Value : false;
            campoEmDestaque.Checked = produto.featured.HasValue ? produto.featured.Value : false;
            campoSaldoEmEstoque.Value = produto.stock_quantity.HasValue ? produto.stock_quantity.Value : 0;
            // Formatted with the current culture's currency pattern, for example 12.5 becomes
            // "$12.50" under en-US; ScreenToSource reads this text back through ToDecimal.
            campoPreco.Text = produto.regular_price.HasValue ? produto.regular_price.Value.ToString("C2") : "";
            siComboBoxTax.SelectedItem = produto.tax_status;
            siComboBoxBackOrder.SelectedItem = produto.backorders;
            siComboBoxStatusEstoque.SelectedItem = produto.stock_status;
            siComboBoxTipoProduto.SelectedItem = produto.type;
            siComboBoxVisibility.SelectedItem = produto.catalog_visibility;
            siComboBoxStatus.SelectedItem = produto.status;
            
            // The store holds HTML, and the editor shows RTF, so the text is converted on the way
            // in; empty or blank HTML just empties the box.
            if (!string.IsNullOrWhiteSpace(produto.description))
                campoDescricao.Rtf = HtmlToRtfConverter.ConvertHtmlToRtf(produto.description);
            else
                campoDescricao.Text = "";
            if (!string.IsNullOrWhiteSpace(produto.short_description))
                richTextBoxExtendedDescricaoCurta.Rtf = HtmlToRtfConverter.ConvertHtmlToRtf(produto.short_description);
            else
                richTextBoxExtendedDescricaoCurta.Text = "";
            // CreatePicture is async void, so each box appears at once and its picture arrives
            // when its download completes.
            if (produto.images != null)
            {
                foreach (ProductImage image in produto.images)
                {
                    CreatePicture(image);
                }
            }
            else
            {
                
                flowLayoutPanelImagens.Controls.Clear();
            }
            // A box is checked when the product lists a category with the same id. Example:
            // categorias [A id 5, B id 9] and product categories [9] leave item 0 unchecked and
            // item 1 checked.
            if (categorias != null && produto.categories != null)
            {
                for (int i = 0; i < checkedListBoxCategorias.Items.Count; i++)
                {
                    var categoria = categorias[i];
                    checkedListBoxCategorias.SetItemCheckState(i, produto.categories.Any(x => x.id == categoria.id) ? CheckState.Checked : CheckState.Unchecked);
                }
            }
            else
            {
                // With either list missing, every box is unchecked.
                for (int i = 0; i < checkedListBoxCategorias.Items.Count; i++)
                {
                    checkedListBoxCategorias.SetItemCheckState(i, CheckState.Unchecked);
                }
            }
        }
        /// <summary>
        /// Returns false, after logging and showing the error, when any step throws; the save
        /// handler then skips sending. It updates produto in place, so a loaded id is kept and the
        /// save becomes an update.
        /// </summary>
        private bool ScreenToSource()
        {
            try
            {
                // A fresh Product has no id, which makes the save an add.
                if (produto == null)
                    produto = new Product();
                if (produto.images == null)
                    produto.images = new List<ProductImage>();
                produto.name = campoName.Text;
                produto.sku = campoSku.Text;
                produto.manage_stock = campoGerenciarEstoque.Checked;
                produto.sold_individually = campoVendaIndividual.Checked;
                produto.reviews_allowed = campoHabAvaliacoes.Checked;
                produto.featured = campoEmDestaque.Checked;
                // The cast drops any fractional part of the control's decimal value.
                produto.stock_quantity = (int)campoSaldoEmEstoque.Value;
                produto.regular_price = campoPreco.Text.ToDecimal();
                
                
                
                // Both editors are converted from RTF back to HTML for the store.
                produto.description = RtfToHtmlConverter.ConvertRtfToHtml(campoDescricao.Rtf);
                produto.short_description = RtfToHtmlConverter.ConvertRtfToHtml(richTextBoxExtendedDescricaoCurta.Rtf);
                // No selection gives null for that field.
                produto.type = siComboBoxTipoProduto.SelectedItem?.ToString();
                produto.status = siComboBoxStatus.SelectedItem?.ToString();
                produto.tax_status = siComboBoxTax.SelectedItem?.ToString();
                produto.backorders = siComboBoxBackOrder.SelectedItem?.ToString();
                produto.stock_status = siComboBoxStatusEstoque.SelectedItem?.ToString();
                produto.catalog_visibility = siComboBoxVisibility.SelectedItem?.ToString();
                
                // The image list is rebuilt from the picture boxes on every save.
                produto.images?.Clear();
                // When categories never loaded, the product's existing categories are left
                // untouched.
                if (categorias != null)
                {
                    if (produto.categories == null)
                        produto.categories = new List<ProductCategoryLine>();
                    produto.categories.Clear();


                    for (int i = 0; i < checkedListBoxCategorias.Items.Count; i++)
                    {
                        if (checkedListBoxCategorias.GetItemChecked(i))
                        {
                            // Relies on the shared index between list items and categorias.
                            var categoria = categorias[i];
                            produto.categories.Add(new ProductCategoryLine()
                            {
                                id = categoria.id,
                                name = categoria.name,
                                slug = categoria.slug
                            });
                        }
                    }
                }
                // The order of boxes in the panel sets the order of the images sent.
                foreach (Control item in flowLayoutPanelImagens.Controls)
                {
                    if (item is SiPictureBox)
                    {
                        var imgX = item as SiPictureBox;
                        if (imgX.Imagem != null)
                        {
                            var tag = imgX.Tag as ProductImage;
                            // A null Tag marks a box added with "+" or one whose image was
                            // changed, since ImageChanged clears the Tag.
                            if (tag == null)
                            {
                                //Save the image local and get URL
                                var tempImagem = Path.Combine(LocalConfig.dirTempImage.FullName, Guid.NewGuid().ToString() + ".png");

                                //se for nova imagem, pode redimensionar
                                if (LocalConfig.Instancia.RedimensionarNovasImagens)
                                {
                                    // The resized image is assigned back to the box, so the box
                                    // shows what will be saved.
                                    imgX.Imagem = imgX.Imagem.Resize(LocalConfig.Instancia.ImgLargura, LocalConfig.Instancia.ImgAltura, PixelFormat.Format24bppRgb);
                                }

                                // Each new image gets a unique file name in the temp image folder,
                                // so saves never overwrite each other.
                                imgX.Imagem.Save(tempImagem, ImageFormat.Png);
                                // A null id marks the image as new; its alt text is the product
                                // name.
                                produto.images.Add(new ProductImage() { src = tempImagem, id =null,alt = produto.name });
                            }
                            else
                            {
                                //get old image (inalterada)
                                produto.images.Add(tag);
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // The log keeps the stack trace, while the label shows only the message, and
                // "Erro" gives the error color.
                WooCommerceService.AddLog("Erro ao preencher objeto. Erro: " + ex.Message + " / " + ex.StackTrace);
                labelStatus.Text = "Erro: " + ex.Message;
                return false;
            }
            
        }
        private async void siButtonGravar_Click(object sender, EventArgs e)
        {
            // Disabled during the await to block a second click; re-enabled at the end on both
            // paths.
            this.siButtonGravar.Enabled = false;
            circularProgressBar1.Visible = true;
            labelStatus.Text = "Waiting...";
            try
            {
                if (ScreenToSource())
                {
                    // Chosen before the call because the returned product will carry an id; a null
                    // id compares false, giving "added".
                    var meth = produto.id > 0 ? "updated" : "added";
                    // Keeping the returned object means a later save carries the new id and
                    // updates instead of adding again.
                    produto = await woo.GravarProduct(produto);
                    campoId.Text = produto.id.ToString();
                    labelStatus.Text = "Product successfully " + meth;
                }
            }
            catch (Exception ex)
            {
                labelStatus.Text = "Erro ao gravar: " + ex.Message;
                WooCommerceService.AddLog("Erro ao gravar produto. Erro: " + ex.Message + " Stack: " + ex.StackTrace);
                // The inner exceptions of an aggregate are logged one by one, since the outer
                // message alone may not name the cause.
                if (ex is AggregateException)
                {
                    foreach (var exx in ((AggregateException)ex).InnerExceptions)
                    {
                        WooCommerceService.AddLog(">>. Erro: " + exx.Message + " Stack: " + exx.StackTrace);
                    }
                }
            }
            circularProgressBar1.Visible = false;
            this.siButtonGravar.Enabled = true;
        }
        /// <summary>
        /// Passing null creates an empty box for a new image.
        /// </summary>
        private async void CreatePicture(ProductImage image)
        {
            var pic = new SiPictureBox();
            pic.Caption = "";
            // The box joins the panel before the download, so boxes keep the order of the calls
            // even when downloads finish out of order.
            flowLayoutPanelImagens.Controls.Add(pic);
            
            // ScreenToSource resends this original ProductImage unchanged while the Tag stays set.
            pic.Tag = image;

            pic.Size = new Size(256, 256);

            // A null image or a blank src skips the download.
            if (!string.IsNullOrWhiteSpace(image?.src))
                pic.Imagem = await image.src.ToImageFromUrl(false);

            // Subscribed after the initial image is assigned, so loading the stored picture does
            // not clear the Tag; only later user changes do.
            pic.ImageChanged += (ss, ee) =>
            {
                pic.Tag = null;
            };

            // A removed box drops out of the next save's image list.
            pic.ImageDeleted += (ss, ee) =>
            {
                flowLayoutPanelImagens.Controls.Remove(pic);
            };
        }
        private void siButton1_Click(object sender, EventArgs e)
        {
            CreatePicture(null);
        }

        /// <summary>
        /// Checks run in order and the first match wins, case-insensitively: "Product successfully
        /// added" gets the success color, "Erro ao gravar: ..." the error color, "Waiting..." the
        /// primary color.
        /// </summary>
        private void labelStatus_TextChanged(object sender, EventArgs e)
        {
            if (labelStatus.Text.ToLower().Contains("succes"))
            {
                labelStatus.ForeColor = SiTheme.TemaAtual.SucessColor;
            }
            else if (labelStatus.Text.ToLower().Contains("attention"))
            {
                labelStatus.ForeColor = SiTheme.TemaAtual.AlertColor;
            }
            else if (labelStatus.Text.ToLower().Contains("erro"))
            {
                labelStatus.ForeColor = SiTheme.TemaAtual.ErrorColor;
            }
            else
            {
                labelStatus.ForeColor = SiTheme.TemaAtual.PrimaryColor;
            }
        }

        /// <summary>
        /// SourceToScreen on an empty product blanks the fields, clears the image panel and
        /// unchecks every category; the next save adds a new product.
        /// </summary>
        private void siButtonLimpar_Click(object sender, EventArgs e)
        {
            produto = new Product();
            Id = null;
            SourceToScreen();
        }

        private void labelStatus_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The status text overwrites viewError.txt in the application folder, using the system
            // default encoding, and the file is then opened with its associated program.
            var arq = Application.StartupPath + @"\viewError.txt";
            using (TextWriter arquivo = new StreamWriter(arq, false, System.Text.Encoding.Default))
            {
                arquivo.Write(labelStatus.Text);
            }
            if (File.Exists(arq)) Process.Start(arq);
        }

        /// <summary>
        /// The Variações tab is shown only for the "variable" type; the Contains checks avoid
        /// adding or removing it twice.
        /// </summary>
        private void siComboBoxTipoProduto_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (siComboBoxTipoProduto.SelectedItem?.ToString() == "variable")
            {
                if (!tabControl1.TabPages.Contains(tabPageVariacoes))
                    tabControl1.TabPages.Add(tabPageVariacoes);
            }
            else
            {
                if (tabControl1.TabPages.Contains(tabPageVariacoes))
                    tabControl1.TabPages.Remove(tabPageVariacoes);
            }
        }

        private Panel panel1;
        private SiButton siButtonGravar;
        private SiTextBox campoName;
        private SiTextBox campoId;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private SiTextBox campoSku;
        private TabPage tabPage2;
        private SiCheckBox campoEmDestaque;
        private SiCheckBox campoHabAvaliacoes;
        private SiCheckBox campoVendaIndividual;
        private SiCheckBox campoGerenciarEstoque;
        private QuameRa.RichTextBoxExtended campoDescricao;
        private FlowLayoutPanel flowLayoutPanelImagens;
        private Panel panel2;
        private SiButton siButton1;
        private SiNumericUpDown campoSaldoEmEstoque;
        private SiTextBox campoPreco;
        private CircularProgressBar.CircularProgressBar circularProgressBar1;
        private Panel panel3;
        private Label labelStatus;
        private TabPage tabPagePromocoes;
        private ImageList imageList1;
        private TabPage tabPage3;
        private CheckedListBox checkedListBoxCategorias;
        private TabPage tabPageDescricaoCurta;
        private QuameRa.RichTextBoxExtended richTextBoxExtendedDescricaoCurta;
        private SiButton siButtonLimpar;
        private SiComboBox siComboBoxTipoProduto;
        private TabPage tabPageOpcoes;
        private SiComboBox siComboBoxStatus;
        private FlowLayoutPanel flowLayoutPanel1;
        private SiComboBox siComboBoxVisibility;
        private SiComboBox siComboBoxTax;
        private SiComboBox siComboBoxStatusEstoque;
        private SiComboBox siComboBoxBackOrder;
        private TabPage tabPageVariacoes;
        /// <summary>
        /// Holds components such as imageList1 so that Dispose can release them.
        /// </summary>
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out panel1 at the top for the main fields and buttons, panel3 at the bottom for the
        /// status label, and the tab control filling the space between. tabPageVariacoes starts in
        /// the tab control until the type combo's SelectedIndexChanged handler runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormCadastroProduto));
            this.panel1 = new Panel();
            this.siButtonLimpar = new SiButton();
            this.circularProgressBar1 = new CircularProgressBar.CircularProgressBar();
            this.siComboBoxStatus = new SiComboBox();
            this.siComboBoxTipoProduto = new SiComboBox();
            this.campoSaldoEmEstoque = new SiNumericUpDown();
            this.campoPreco = new SiTextBox();
            this.siButtonGravar = new SiButton();
            this.campoName = new SiTextBox();
            this.campoSku = new SiTextBox();
            this.campoId = new SiTextBox();
            this.campoEmDestaque = new SiCheckBox();
            this.campoHabAvaliacoes = new SiCheckBox();
            this.campoVendaIndividual = new SiCheckBox();
            this.campoGerenciarEstoque = new SiCheckBox();
            this.tabControl1 = new TabControl();
            this.tabPageOpcoes = new TabPage();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.siComboBoxStatusEstoque = new SiComboBox();
            this.siComboBoxTax = new SiComboBox();
            this.siComboBoxVisibility = new SiComboBox();
            this.siComboBoxBackOrder = new SiComboBox();
            this.tabPage1 = new TabPage();
            this.campoDescricao = new QuameRa.RichTextBoxExtended();
            this.tabPage2 = new TabPage();
            this.flowLayoutPanelImagens = new FlowLayoutPanel();
            this.panel2 = new Panel();
            this.siButton1 = new SiButton();
            this.tabPagePromocoes = new TabPage();
            this.tabPage3 = new TabPage();
            this.checkedListBoxCategorias = new CheckedListBox();
            this.tabPageDescricaoCurta = new TabPage();
            this.richTextBoxExtendedDescricaoCurta = new QuameRa.RichTextBoxExtended();
            this.tabPageVariacoes = new TabPage();
            this.imageList1 = new ImageList(this.components);
            this.panel3 = new Panel();
            this.labelStatus = new Label();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.campoSaldoEmEstoque)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPageOpcoes.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPageDescricaoCurta.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.siButtonLimpar);
            this.panel1.Controls.Add(this.circularProgressBar1);
            this.panel1.Controls.Add(this.siComboBoxTipoProduto);
            this.panel1.Controls.Add(this.siComboBoxStatus);
            this.panel1.Controls.Add(this.campoPreco);
            this.panel1.Controls.Add(this.campoSaldoEmEstoque);
            this.panel1.Controls.Add(this.siButtonGravar);
            this.panel1.Controls.Add(this.campoSku);
            this.panel1.Controls.Add(this.campoName);
            this.panel1.Controls.Add(this.campoId);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(781, 194);
            this.panel1.TabIndex = 0;
            // 
            // siButtonLimpar
            // 
            this.siButtonLimpar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.siButtonLimpar.FlatAppearance.BorderColor = Color.FromArgb(0, 160, 210);
            this.siButtonLimpar.FlatAppearance.MouseDownBackColor = Color.FromArgb(51, 51, 51);
            this.siButtonLimpar.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 115, 170);
            this.siButtonLimpar.FlatStyle = FlatStyle.Flat;
            this.siButtonLimpar.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            this.siButtonLimpar.ForeColor = Color.FromArgb(0, 160, 210);
            this.siButtonLimpar.Location = new Point(478, 136);
            this.siButtonLimpar.Name = "siButtonLimpar";
            this.siButtonLimpar.Rounded = false;
            this.siButtonLimpar.Size = new Size(129, 48);
            this.siButtonLimpar.TabIndex = 36;
            this.siButtonLimpar.Text = "Limpar Tela";
            this.siButtonLimpar.UseVisualStyleBackColor = false;
            this.siButtonLimpar.Click += new EventHandler(this.siButtonLimpar_Click);
            // 
            // circularProgressBar1
            // 
            this.circularProgressBar1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.circularProgressBar1.AnimationFunction = WinFormAnimation.KnownAnimationFunctions.Liner;
            this.circularProgressBar1.AnimationSpeed = 500;
            this.circularProgressBar1.BackColor = Color.Transparent;
            this.circularProgressBar1.Font = new Font("Segoe UI Light", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.circularProgressBar1.ForeColor = Color.FromArgb(64, 64, 64);
            this.circularProgressBar1.InnerColor = Color.Empty;
            this.circularProgressBar1.InnerMargin = 2;
            this.circularProgressBar1.InnerWidth = -1;
            this.circularProgressBar1.Location = new Point(424, 136);
            this.circularProgressBar1.MarqueeAnimationSpeed = 2000;
            this.circularProgressBar1.Name = "circularProgressBar1";
            this.circularProgressBar1.OuterColor = Color.Silver;
            this.circularProgressBar1.OuterMargin = -15;
            this.circularProgressBar1.OuterWidth = 15;
            this.circularProgressBar1.ProgressColor = Color.FromArgb(0, 115, 170);
            this.circularProgressBar1.ProgressWidth = 5;
            this.circularProgressBar1.SecondaryFont = new Font("Microsoft Sans Serif", 10F);
            this.circularProgressBar1.Size = new Size(48, 48);
            this.circularProgressBar1.StartAngle = 90;
            this.circularProgressBar1.Style = ProgressBarStyle.Marquee;
            this.circularProgressBar1.SubscriptColor = Color.FromArgb(51, 51, 51);
            this.circularProgressBar1.SubscriptMargin = new Padding(0);
            this.circularProgressBar1.SubscriptText = "";
            this.circularProgressBar1.SuperscriptColor = Color.Teal;
            this.circularProgressBar1.SuperscriptMargin = new Padding(0);
            this.circularProgressBar1.SuperscriptText = "";
            this.circularProgressBar1.TabIndex = 30;
            this.circularProgressBar1.TextMargin = new Padding(0);
            this.circularProgressBar1.Value = 68;
            this.circularProgressBar1.Visible = false;
            // 
            // siComboBoxStatus
            // 
            this.siComboBoxStatus.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.siComboBoxStatus.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.siComboBoxStatus.Caption = "Status";
            this.siComboBoxStatus.Description = "Tipo de produto";
            this.siComboBoxStatus.DropDownStyle = ComboBoxStyle.DropDownList;
            this.siComboBoxStatus.FontCaption = new Font("Segoe UI", 10F);
            this.siComboBoxStatus.FormattingEnabled = true;
            this.siComboBoxStatus.ItemHeight = 17;
            this.siComboBoxStatus.Location = new Point(193, 72);
            this.siComboBoxStatus.Name = "siComboBoxStatus";
            this.siComboBoxStatus.Obrigatorio = false;
            this.siComboBoxStatus.Size = new Size(148, 25);
            this.siComboBoxStatus.TabEnter = true;
            this.siComboBoxStatus.TabIndex = 44;
            // 
            // siComboBoxTipoProduto
            // 
            this.siComboBoxTipoProduto.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.siComboBoxTipoProduto.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.siComboBoxTipoProduto.Caption = "Tipo de Produto";
            this.siComboBoxTipoProduto.Description = "Tipo de produto";
            this.siComboBoxTipoProduto.DropDownStyle = ComboBoxStyle.DropDownList;
            this.siComboBoxTipoProduto.FontCaption = new Font("Segoe UI", 10F);
            this.siComboBoxTipoProduto.FormattingEnabled = true;
            this.siComboBoxTipoProduto.ItemHeight = 17;
            this.siComboBoxTipoProduto.Location = new Point(12, 72);
            this.siComboBoxTipoProduto.Name = "siComboBoxTipoProduto";
            this.siComboBoxTipoProduto.Obrigatorio = false;
            this.siComboBoxTipoProduto.Size = new Size(175, 25);
            this.siComboBoxTipoProduto.TabEnter = true;
            this.siComboBoxTipoProduto.TabIndex = 0;
            this.siComboBoxTipoProduto.SelectedIndexChanged += new EventHandler(this.siComboBoxTipoProduto_SelectedIndexChanged);
            // 
            // campoSaldoEmEstoque
            // 
            this.campoSaldoEmEstoque.BackColor = Color.White;
            this.campoSaldoEmEstoque.Caption = "Saldo em Estoque";
            this.campoSaldoEmEstoque.Description = "campoSaldoEmEstoque";
            this.campoSaldoEmEstoque.FontCaption = new Font("Segoe UI", 10F);
            this.campoSaldoEmEstoque.Location = new Point(12, 119);
            this.campoSaldoEmEstoque.Name = "campoSaldoEmEstoque";
            this.campoSaldoEmEstoque.Obrigatorio = false;
            this.campoSaldoEmEstoque.PlaceHolder = null;
            this.campoSaldoEmEstoque.Size = new Size(120, 25);
            this.campoSaldoEmEstoque.TabEnter = true;
            this.campoSaldoEmEstoque.TabIndex = 16;
            this.campoSaldoEmEstoque.TextAlign = HorizontalAlignment.Right;
            // 
            // campoPreco
            // 
            this.campoPreco.BackColor = Color.White;
            this.campoPreco.BorderStyle = BorderStyle.FixedSingle;
            this.campoPreco.Caption = "Preço";
            this.campoPreco.CharType = WooManager.Enums.TextType.None;
            this.campoPreco.Description = "campoPreco";
            this.campoPreco.FontCaption = new Font("Segoe UI", 10F);
            this.campoPreco.Location = new Point(138, 119);
            this.campoPreco.Name = "campoPreco";
            this.campoPreco.Obrigatorio = false;
            this.campoPreco.PlaceHolder = null;
            this.campoPreco.Size = new Size(203, 25);
            this.campoPreco.TabEnter = true;
            this.campoPreco.TabIndex = 24;
            this.campoPreco.Tag = "$";
            this.campoPreco.TextAlign = HorizontalAlignment.Right;
            // 
            // siButtonGravar
            // 
            this.siButtonGravar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.siButtonGravar.BackColor = Color.FromArgb(0, 160, 210);
            this.siButtonGravar.FlatAppearance.BorderColor = Color.FromArgb(0, 160, 210);
            this.siButtonGravar.FlatAppearance.MouseDownBackColor = Color.FromArgb(51, 51, 51);
            this.siButtonGravar.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 115, 170);
            this.siButtonGravar.FlatStyle = FlatStyle.Flat;
            this.siButtonGravar.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            this.siButtonGravar.ForeColor = Color.White;
            this.siButtonGravar.Location = new Point(613, 136);
            this.siButtonGravar.Name = "siButtonGravar";
            this.siButtonGravar.Rounded = false;
            this.siButtonGravar.Size = new Size(156, 48);
            this.siButtonGravar.TabIndex = 0;
            this.siButtonGravar.Text = "Gravar";
            this.siButtonGravar.UseVisualStyleBackColor = false;
            this.siButtonGravar.Click += new EventHandler(this.siButtonGravar_Click);
            // 
            // campoName
            // 
            this.campoName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.campoName.BackColor = Color.White;
            this.campoName.BorderStyle = BorderStyle.FixedSingle;
            this.campoName.Caption = "Nome";
            this.campoName.CharType = WooManager.Enums.TextType.None;
            this.campoName.Description = "siTextBox2";
            this.campoName.FontCaption = new Font("Segoe UI", 10F);
            this.campoName.Location = new Point(99, 24);
            this.campoName.Name = "campoName";
            this.campoName.Obrigatorio = false;
            this.campoName.PlaceHolder = null;
            this.campoName.Size = new Size(445, 25);
            this.campoName.TabEnter = true;
            this.campoName.TabIndex = 3;
            // 
            // campoSku
            // 
            this.campoSku.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.campoSku.BackColor = Color.White;
            this.campoSku.BorderStyle = BorderStyle.FixedSingle;
            this.campoSku.Caption = "SKU / REF";
            this.campoSku.CharType = WooManager.Enums.TextType.None;
            this.campoSku.Description = "siTextBox2";
            this.campoSku.FontCaption = new Font("Segoe UI", 10F);
            this.campoSku.Location = new Point(550, 24);
            this.campoSku.Name = "campoSku";
            this.campoSku.Obrigatorio = false;
            this.campoSku.PlaceHolder = null;
            this.campoSku.Size = new Size(219, 25);
            this.campoSku.TabEnter = true;
            this.campoSku.TabIndex = 5;
            // 
            // campoId
            // 
            this.campoId.BackColor = Color.FromArgb(254, 255, 232);
            this.campoId.BorderStyle = BorderStyle.FixedSingle;
            this.campoId.Caption = "Id";
            this.campoId.CharType = WooManager.Enums.TextType.None;
            this.campoId.Description = "siTextBox1";
            this.campoId.FontCaption = new Font("Segoe UI", 10F);
            this.campoId.Location = new Point(12, 24);
            this.campoId.Name = "campoId";
            this.campoId.Obrigatorio = false;
            this.campoId.PlaceHolder = null;
            this.campoId.ReadOnly = true;
            this.campoId.Size = new Size(81, 25);
            this.campoId.TabEnter = true;
            this.campoId.TabIndex = 1;
            this.campoId.TabStop = false;
            this.campoId.TextAlign = HorizontalAlignment.Right;
            // 
            // campoEmDestaque
            // 
            this.campoEmDestaque.AutoSize = true;
            this.campoEmDestaque.Description = null;
            this.campoEmDestaque.Location = new Point(3, 44);
            this.campoEmDestaque.Name = "campoEmDestaque";
            this.campoEmDestaque.Obrigatorio = false;
            this.campoEmDestaque.Size = new Size(120, 25);
            this.campoEmDestaque.TabEnter = false;
            this.campoEmDestaque.TabIndex = 12;
            this.campoEmDestaque.Text = "Em Destaque";
            this.campoEmDestaque.UseVisualStyleBackColor = true;
            // 
            // campoHabAvaliacoes
            // 
            this.campoHabAvaliacoes.AutoSize = true;
            this.campoHabAvaliacoes.Description = null;
            this.campoHabAvaliacoes.Location = new Point(3, 106);
            this.campoHabAvaliacoes.Name = "campoHabAvaliacoes";
            this.campoHabAvaliacoes.Obrigatorio = false;
            this.campoHabAvaliacoes.Size = new Size(159, 25);
            this.campoHabAvaliacoes.TabEnter = false;
            this.campoHabAvaliacoes.TabIndex = 11;
            this.campoHabAvaliacoes.Text = "Habilita Avaliações";
            this.campoHabAvaliacoes.UseVisualStyleBackColor = true;
            // 
            // campoVendaIndividual
            // 
            this.campoVendaIndividual.AutoSize = true;
            this.campoVendaIndividual.Description = null;
            this.campoVendaIndividual.Location = new Point(3, 13);
            this.campoVendaIndividual.Name = "campoVendaIndividual";
            this.campoVendaIndividual.Obrigatorio = false;
            this.campoVendaIndividual.Size = new Size(144, 25);
            this.campoVendaIndividual.TabEnter = false;
            this.campoVendaIndividual.TabIndex = 10;
            this.campoVendaIndividual.Text = "Venda Individual";
            this.campoVendaIndividual.UseVisualStyleBackColor = true;
            // 
            // campoGerenciarEstoque
            // 
            this.campoGerenciarEstoque.AutoSize = true;
            this.campoGerenciarEstoque.Description = null;
            this.campoGerenciarEstoque.Location = new Point(3, 75);
            this.campoGerenciarEstoque.Name = "campoGerenciarEstoque";
            this.campoGerenciarEstoque.Obrigatorio = false;
            this.campoGerenciarEstoque.Size = new Size(155, 25);
            this.campoGerenciarEstoque.TabEnter = false;
            this.campoGerenciarEstoque.TabIndex = 9;
            this.campoGerenciarEstoque.Text = "Gerenciar Estoque";
            this.campoGerenciarEstoque.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPageOpcoes);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPagePromocoes);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPageDescricaoCurta);
            this.tabControl1.Controls.Add(this.tabPageVariacoes);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Font = new Font("Segoe UI", 12F);
            this.tabControl1.ImageList = this.imageList1;
            this.tabControl1.Location = new Point(0, 194);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(781, 236);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPageOpcoes
            // 
            this.tabPageOpcoes.Controls.Add(this.flowLayoutPanel1);
            this.tabPageOpcoes.Controls.Add(this.siComboBoxTax);
            this.tabPageOpcoes.Controls.Add(this.siComboBoxStatusEstoque);
            this.tabPageOpcoes.Controls.Add(this.siComboBoxBackOrder);
            this.tabPageOpcoes.Controls.Add(this.siComboBoxVisibility);
            this.tabPageOpcoes.ImageKey = "Computer-icon24.png";
            this.tabPageOpcoes.Location = new Point(4, 30);
            this.tabPageOpcoes.Name = "tabPageOpcoes";
            this.tabPageOpcoes.Padding = new Padding(3);
            this.tabPageOpcoes.Size = new Size(773, 202);
            this.tabPageOpcoes.TabIndex = 5;
            this.tabPageOpcoes.Text = "Opções";
            this.tabPageOpcoes.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BorderStyle = BorderStyle.FixedSingle;
            this.flowLayoutPanel1.Controls.Add(this.campoVendaIndividual);
            this.flowLayoutPanel1.Controls.Add(this.campoEmDestaque);
            this.flowLayoutPanel1.Controls.Add(this.campoGerenciarEstoque);
            this.flowLayoutPanel1.Controls.Add(this.campoHabAvaliacoes);
            this.flowLayoutPanel1.FlowDirection = FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new Point(3, 3);
            this.flowLayoutPanel1.Margin = new Padding(5);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new Padding(0, 10, 0, 10);
            this.flowLayoutPanel1.Size = new Size(180, 220);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // siComboBoxStatusEstoque
            // 
            this.siComboBoxStatusEstoque.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.siComboBoxStatusEstoque.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.siComboBoxStatusEstoque.Caption = "Status do Estoque";
            this.siComboBoxStatusEstoque.Description = "Tipo de produto";
            this.siComboBoxStatusEstoque.DropDownStyle = ComboBoxStyle.DropDownList;
            this.siComboBoxStatusEstoque.FontCaption = new Font("Segoe UI", 10F);
            this.siComboBoxStatusEstoque.FormattingEnabled = true;
            this.siComboBoxStatusEstoque.ItemHeight = 21;
            this.siComboBoxStatusEstoque.Location = new Point(191, 25);
            this.siComboBoxStatusEstoque.Name = "siComboBoxStatusEstoque";
            this.siComboBoxStatusEstoque.Obrigatorio = false;
            this.siComboBoxStatusEstoque.Size = new Size(177, 29);
            this.siComboBoxStatusEstoque.TabEnter = true;
            this.siComboBoxStatusEstoque.TabIndex = 49;
            // 
            // siComboBoxTax
            // 
            this.siComboBoxTax.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.siComboBoxTax.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.siComboBoxTax.Caption = "Tax";
            this.siComboBoxTax.Description = "Tipo de produto";
            this.siComboBoxTax.DropDownStyle = ComboBoxStyle.DropDownList;
            this.siComboBoxTax.FontCaption = new Font("Segoe UI", 10F);
            this.siComboBoxTax.FormattingEnabled = true;
            this.siComboBoxTax.ItemHeight = 21;
            this.siComboBoxTax.Location = new Point(191, 78);
            this.siComboBoxTax.Name = "siComboBoxTax";
            this.siComboBoxTax.Obrigatorio = false;
            this.siComboBoxTax.Size = new Size(177, 29);
            this.siComboBoxTax.TabEnter = true;
            this.siComboBoxTax.TabIndex = 46;
            // 
            // siComboBoxVisibility
            // 
            this.siComboBoxVisibility.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.siComboBoxVisibility.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.siComboBoxVisibility.Caption = "Visibilidade";
            this.siComboBoxVisibility.Description = "Tipo de produto";
            this.siComboBoxVisibility.DropDownStyle = ComboBoxStyle.DropDownList;
            this.siComboBoxVisibility.FontCaption = new Font("Segoe UI", 10F);
            this.siComboBoxVisibility.FormattingEnabled = true;
            this.siComboBoxVisibility.ItemHeight = 21;
            this.siComboBoxVisibility.Location = new Point(374, 25);
            this.siComboBoxVisibility.Name = "siComboBoxVisibility";
            this.siComboBoxVisibility.Obrigatorio = false;
            this.siComboBoxVisibility.Size = new Size(177, 29);
            this.siComboBoxVisibility.TabEnter = true;
            this.siComboBoxVisibility.TabIndex = 47;
            // 
            // siComboBoxBackOrder
            // 
            this.siComboBoxBackOrder.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.siComboBoxBackOrder.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.siComboBoxBackOrder.Caption = "Back Orders";
            this.siComboBoxBackOrder.Description = "Tipo de produto";
            this.siComboBoxBackOrder.DropDownStyle = ComboBoxStyle.DropDownList;
            this.siComboBoxBackOrder.FontCaption = new Font("Segoe UI", 10F);
            this.siComboBoxBackOrder.FormattingEnabled = true;
            this.siComboBoxBackOrder.ItemHeight = 21;
            this.siComboBoxBackOrder.Location = new Point(374, 78);
            this.siComboBoxBackOrder.Name = "siComboBoxBackOrder";
            this.siComboBoxBackOrder.Obrigatorio = false;
            this.siComboBoxBackOrder.Size = new Size(177, 29);
            this.siComboBoxBackOrder.TabEnter = true;
            this.siComboBoxBackOrder.TabIndex = 51;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.campoDescricao);
            this.tabPage1.ImageKey = "File-Edit-24.png";
            this.tabPage1.Location = new Point(4, 30);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(773, 202);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Descrição";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // campoDescricao
            // 
            this.campoDescricao.AcceptsTab = false;
            this.campoDescricao.AutoWordSelection = true;
            this.campoDescricao.DetectURLs = true;
            this.campoDescricao.Dock = DockStyle.Fill;
            this.campoDescricao.Location = new Point(3, 3);
            this.campoDescricao.Name = "campoDescricao";
            this.campoDescricao.ReadOnly = false;
            this.campoDescricao.RichTextBox.AutoWordSelection = true;
            this.campoDescricao.RichTextBox.Dock = DockStyle.Fill;
            this.campoDescricao.RichTextBox.Location = new Point(0, 26);
            this.campoDescricao.RichTextBox.Name = "rtb1";
            this.campoDescricao.RichTextBox.Size = new Size(767, 170);
            this.campoDescricao.RichTextBox.TabIndex = 1;
            this.campoDescricao.Rtf = "{\\rtf1\\ansi\\ansicpg1252\\deff0\\nouicompat\\deflang1046{\\fonttbl{\\f0\\fnil Segoe UI;}}\r\n{\\*\\generator Riched20 10.0.19041}\\viewkind4\\uc1 \r\n\\pard\\f0\\fs24\\par\r\n}\r\n";
            this.campoDescricao.ShowBold = true;
            this.campoDescricao.ShowCenterJustify = true;
            this.campoDescricao.ShowColors = true;
            this.campoDescricao.ShowCopy = true;
            this.campoDescricao.ShowCut = true;
            this.campoDescricao.ShowFont = true;
            this.campoDescricao.ShowFontSize = true;
            this.campoDescricao.ShowItalic = true;
            this.campoDescricao.ShowLeftJustify = true;
            this.campoDescricao.ShowOpen = false;
            this.campoDescricao.ShowPaste = true;
            this.campoDescricao.ShowRedo = true;
            this.campoDescricao.ShowRightJustify = true;
            this.campoDescricao.ShowSave = false;
            this.campoDescricao.ShowStamp = false;
            this.campoDescricao.ShowStrikeout = true;
            this.campoDescricao.ShowToolBarText = false;
            this.campoDescricao.ShowUnderline = true;
            this.campoDescricao.ShowUndo = true;
            this.campoDescricao.Size = new Size(767, 196);
            this.campoDescricao.StampAction = QuameRa.StampActions.EditedBy;
            this.campoDescricao.StampColor = Color.Blue;
            this.campoDescricao.TabIndex = 0;
            this.campoDescricao.Toolbar.Appearance = ToolBarAppearance.Flat;
            this.campoDescricao.Toolbar.ButtonSize = new Size(16, 16);
            this.campoDescricao.Toolbar.Divider = false;
            this.campoDescricao.Toolbar.DropDownArrows = true;
            this.campoDescricao.Toolbar.Location = new Point(0, 0);
            this.campoDescricao.Toolbar.Name = "tb1";
            this.campoDescricao.Toolbar.ShowToolTips = true;
            this.campoDescricao.Toolbar.Size = new Size(767, 26);
            this.campoDescricao.Toolbar.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.flowLayoutPanelImagens);
            this.tabPage2.Controls.Add(this.panel2);
            this.tabPage2.ImageKey = "Files-icon.png";
            this.tabPage2.Location = new Point(4, 30);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new Size(773, 202);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Imagens";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanelImagens
            // 
            this.flowLayoutPanelImagens.AutoScroll = true;
            this.flowLayoutPanelImagens.Dock = DockStyle.Fill;
            this.flowLayoutPanelImagens.Location = new Point(47, 3);
            this.flowLayoutPanelImagens.Name = "flowLayoutPanelImagens";
            this.flowLayoutPanelImagens.Size = new Size(723, 196);
            this.flowLayoutPanelImagens.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.siButton1);
            this.panel2.Dock = DockStyle.Left;
            this.panel2.Location = new Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(44, 196);
            this.panel2.TabIndex = 0;
            // 
            // siButton1
            // 
            this.siButton1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.siButton1.FlatAppearance.BorderColor = Color.FromArgb(0, 115, 170);
            this.siButton1.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 160, 210);
            this.siButton1.FlatAppearance.MouseOverBackColor = Color.FromArgb(232, 246, 255);
            this.siButton1.FlatStyle = FlatStyle.Flat;
            this.siButton1.Location = new Point(5, 6);
            this.siButton1.Name = "siButton1";
            this.siButton1.Rounded = false;
            this.siButton1.Size = new Size(32, 32);
            this.siButton1.TabIndex = 0;
            this.siButton1.Text = "+";
            this.siButton1.UseVisualStyleBackColor = true;
            this.siButton1.Click += new EventHandler(this.siButton1_Click);
            // 
            // tabPagePromocoes
            // 
            this.tabPagePromocoes.ImageKey = "tax-icon-24.png";
            this.tabPagePromocoes.Location = new Point(4, 30);
            this.tabPagePromocoes.Name = "tabPagePromocoes";
            this.tabPagePromocoes.Padding = new Padding(3);
            this.tabPagePromocoes.Size = new Size(773, 202);
            this.tabPagePromocoes.TabIndex = 2;
            this.tabPagePromocoes.Text = "Promoção";
            this.tabPagePromocoes.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.checkedListBoxCategorias);
            this.tabPage3.ImageKey = "bookmarks.png";
            this.tabPage3.Location = new Point(4, 30);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new Padding(3);
            this.tabPage3.Size = new Size(773, 202);
            this.tabPage3.TabIndex = 3;
            this.tabPage3.Text = "Categorias";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // checkedListBoxCategorias
            // 
            this.checkedListBoxCategorias.Dock = DockStyle.Fill;
            this.checkedListBoxCategorias.FormattingEnabled = true;
            this.checkedListBoxCategorias.Location = new Point(3, 3);
            this.checkedListBoxCategorias.Name = "checkedListBoxCategorias";
            this.checkedListBoxCategorias.Size = new Size(767, 196);
            this.checkedListBoxCategorias.TabIndex = 0;
            // 
            // tabPageDescricaoCurta
            // 
            this.tabPageDescricaoCurta.Controls.Add(this.richTextBoxExtendedDescricaoCurta);
            this.tabPageDescricaoCurta.ImageKey = "File-Edit-24.png";
            this.tabPageDescricaoCurta.Location = new Point(4, 30);
            this.tabPageDescricaoCurta.Name = "tabPageDescricaoCurta";
            this.tabPageDescricaoCurta.Padding = new Padding(3);
            this.tabPageDescricaoCurta.Size = new Size(773, 202);
            this.tabPageDescricaoCurta.TabIndex = 4;
            this.tabPageDescricaoCurta.Text = "Descrição Curta";
            this.tabPageDescricaoCurta.UseVisualStyleBackColor = true;
            // 
            // richTextBoxExtendedDescricaoCurta
            // 
            this.richTextBoxExtendedDescricaoCurta.AcceptsTab = false;
            this.richTextBoxExtendedDescricaoCurta.AutoWordSelection = true;
            this.richTextBoxExtendedDescricaoCurta.DetectURLs = true;
            this.richTextBoxExtendedDescricaoCurta.Dock = DockStyle.Fill;
            this.richTextBoxExtendedDescricaoCurta.Location = new Point(3, 3);
            this.richTextBoxExtendedDescricaoCurta.Name = "richTextBoxExtendedDescricaoCurta";
            this.richTextBoxExtendedDescricaoCurta.ReadOnly = false;
            this.richTextBoxExtendedDescricaoCurta.RichTextBox.AutoWordSelection = true;
            this.richTextBoxExtendedDescricaoCurta.RichTextBox.Dock = DockStyle.Fill;
            this.richTextBoxExtendedDescricaoCurta.RichTextBox.Location = new Point(0, 26);
            this.richTextBoxExtendedDescricaoCurta.RichTextBox.Name = "rtb1";
            this.richTextBoxExtendedDescricaoCurta.RichTextBox.Size = new Size(767, 170);
            this.richTextBoxExtendedDescricaoCurta.RichTextBox.TabIndex = 1;
            this.richTextBoxExtendedDescricaoCurta.Rtf = "{\\rtf1\\ansi\\ansicpg1252\\deff0\\nouicompat\\deflang1046{\\fonttbl{\\f0\\fnil Segoe UI;}}\r\n{\\*\\generator Riched20 10.0.19041}\\viewkind4\\uc1 \r\n\\pard\\f0\\fs24\\par\r\n}\r\n";
            this.richTextBoxExtendedDescricaoCurta.ShowBold = true;
            this.richTextBoxExtendedDescricaoCurta.ShowCenterJustify = true;
            this.richTextBoxExtendedDescricaoCurta.ShowColors = true;
            this.richTextBoxExtendedDescricaoCurta.ShowCopy = true;
            this.richTextBoxExtendedDescricaoCurta.ShowCut = true;
            this.richTextBoxExtendedDescricaoCurta.ShowFont = true;
            this.richTextBoxExtendedDescricaoCurta.ShowFontSize = true;
            this.richTextBoxExtendedDescricaoCurta.ShowItalic = true;
            this.richTextBoxExtendedDescricaoCurta.ShowLeftJustify = true;
            this.richTextBoxExtendedDescricaoCurta.ShowOpen = false;
            this.richTextBoxExtendedDescricaoCurta.ShowPaste = true;
            this.richTextBoxExtendedDescricaoCurta.ShowRedo = true;
            this.richTextBoxExtendedDescricaoCurta.ShowRightJustify = true;
            this.richTextBoxExtendedDescricaoCurta.ShowSave = false;
            this.richTextBoxExtendedDescricaoCurta.ShowStamp = false;
            this.richTextBoxExtendedDescricaoCurta.ShowStrikeout = true;
            this.richTextBoxExtendedDescricaoCurta.ShowToolBarText = false;
            this.richTextBoxExtendedDescricaoCurta.ShowUnderline = true;
            this.richTextBoxExtendedDescricaoCurta.ShowUndo = true;
            this.richTextBoxExtendedDescricaoCurta.Size = new Size(767, 196);
            this.richTextBoxExtendedDescricaoCurta.StampAction = QuameRa.StampActions.EditedBy;
            this.richTextBoxExtendedDescricaoCurta.StampColor = Color.Blue;
            this.richTextBoxExtendedDescricaoCurta.TabIndex = 1;
            this.richTextBoxExtendedDescricaoCurta.Toolbar.Appearance = ToolBarAppearance.Flat;
            this.richTextBoxExtendedDescricaoCurta.Toolbar.ButtonSize = new Size(16, 16);
            this.richTextBoxExtendedDescricaoCurta.Toolbar.Divider = false;
            this.richTextBoxExtendedDescricaoCurta.Toolbar.DropDownArrows = true;
            this.richTextBoxExtendedDescricaoCurta.Toolbar.Location = new Point(0, 0);
            this.richTextBoxExtendedDescricaoCurta.Toolbar.Name = "tb1";
            this.richTextBoxExtendedDescricaoCurta.Toolbar.ShowToolTips = true;
            this.richTextBoxExtendedDescricaoCurta.Toolbar.Size = new Size(767, 26);
            this.richTextBoxExtendedDescricaoCurta.Toolbar.TabIndex = 0;
            // 
            // tabPageVariacoes
            // 
            this.tabPageVariacoes.ImageKey = "Files-icon.png";
            this.tabPageVariacoes.Location = new Point(4, 30);
            this.tabPageVariacoes.Name = "tabPageVariacoes";
            this.tabPageVariacoes.Padding = new Padding(3);
            this.tabPageVariacoes.Size = new Size(773, 202);
            this.tabPageVariacoes.TabIndex = 6;
            this.tabPageVariacoes.Text = "Variações";
            this.tabPageVariacoes.UseVisualStyleBackColor = true;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "File-Edit-24.png");
            this.imageList1.Images.SetKeyName(1, "bookmarks.png");
            this.imageList1.Images.SetKeyName(2, "Files-icon.png");
            this.imageList1.Images.SetKeyName(3, "cash-register-icon-24.png");
            this.imageList1.Images.SetKeyName(4, "Computer-icon24.png");
            this.imageList1.Images.SetKeyName(5, "Device-scanner-icon24.png");
            this.imageList1.Images.SetKeyName(6, "DocumentFlowCharticon24.png");
            this.imageList1.Images.SetKeyName(7, "Support-Bubble-1-icon24.png");
            this.imageList1.Images.SetKeyName(8, "tax-icon-24.png");
            this.imageList1.Images.SetKeyName(9, "Transfer-Document-icon24.png");
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.labelStatus);
            this.panel3.Dock = DockStyle.Bottom;
            this.panel3.Location = new Point(0, 430);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(781, 20);
            this.panel3.TabIndex = 2;
            // 
            // labelStatus
            // 
            this.labelStatus.Dock = DockStyle.Fill;
            this.labelStatus.Location = new Point(0, 0);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new Size(781, 20);
            this.labelStatus.TabIndex = 0;
            this.labelStatus.Text = "Status";
            this.labelStatus.TextChanged += new EventHandler(this.labelStatus_TextChanged);
            this.labelStatus.MouseDoubleClick += new MouseEventHandler(this.labelStatus_MouseDoubleClick);
            // 
            // FormCadastroProduto
            // 
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(781, 450);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel3);
            this.Name = "FormCadastroProduto";
            this.Text = "Cadastro de Produto";
            this.Load += new EventHandler(this.FormCadastroProduto_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)(this.campoSaldoEmEstoque)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPageOpcoes.ResumeLayout(false);
            this.tabPageOpcoes.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPageDescricaoCurta.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
