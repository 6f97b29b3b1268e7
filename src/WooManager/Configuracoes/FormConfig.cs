/*
 * A settings window that copies the values held by LocalConfig.Instancia into its controls when it
 * loads, and writes them back and persists them when the save button is clicked. A connection test
 * builds a WooCommerceService from the values typed on screen, which may not be saved yet, and
 * reports the store's environment. Two more buttons clear the image files on disk and the service
 * cache. Every handler reports through labelStatus, whose TextChanged handler picks a theme color
 * from keywords in the text. InitializeComponent must run first because it creates the controls
 * and wires the Load and Click handlers.
 */
using QuameRa.Forms.Base;
using QuameRa.Forms.Base.Controles;
using QuameRa.Forms.Base.Local;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WooManager.Properties;

namespace WooManager.Configuracoes
{
    /// <summary>
    /// A tabbed form with three pages (WooCommerce, Preferências, FTP) under a top panel that holds
    /// the save button, status label and progress spinner.
    /// </summary>
    public class FormConfig : FormBaseTab
    {
        private SiTextBox siTextBoxApiKey;
        private SiTextBox siTextBoxURL;
        private SiTextBox siTextBoxApiSecret;
        private SiCheckBox siCheckBoxAbrirEmAbas;
        private SiCheckBox siCheckBoxAuthHeader;
        private SiCheckBox siCheckBoxIgnoreSSL;
        private SiButton siButtonTest;
        private CircularProgressBar.CircularProgressBar circularProgressBar1;
        private Label labelConnecting;
        private Label labelStatus;
        private SiButton siButtonCreateKey;
        private SiNumericUpDown siNumericUpDownPorPag;
        private SiButton siButtonGravar;
        private SiButton siButton1;
        private TabControl tabControl1;
        private TabPage tabPage2;
        private TabPage tabPage1;
        private TabPage tabPage3;
        private Panel panel1;
        private Label label1;
        private SiTextBox siTextBoxFtpURL;
        private SiTextBox siTextBoxFtpUser;
        private SiTextBox siTextBoxFtpHost;
        private SiTextBox siTextBoxFtpSenha;
        private SiNumericUpDown siNumericUpDownTempoDeCache;
        private SiButton siButton2;
        private Label label2;
        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private SiNumericUpDown siNumericUpDownImgAltura;
        private SiNumericUpDown siNumericUpDownImgLargura;
        private SiCheckBox siCheckBoxRedimensionarNovasImagens;

        public FormConfig()
        {
            InitializeComponent();

            AllowMultipleForms = false;
        }

        private void FormConfig_Load(object sender, EventArgs e)
        {
            labelStatus.Text = "";
            siTextBoxApiKey.Text = LocalConfig.Instancia.ApiKey;
            siTextBoxApiSecret.Text = LocalConfig.Instancia.ApiSecret;
            siTextBoxURL.Text = LocalConfig.Instancia.ApiUrl;
            siCheckBoxAbrirEmAbas.Checked = LocalConfig.Instancia.AbrirEmAbas;
            siCheckBoxIgnoreSSL.Checked = LocalConfig.Instancia.IgnoreSSL;
            siCheckBoxAuthHeader.Checked = LocalConfig.Instancia.HeaderAuth;
            // Stored values are clamped into the control's range, because assigning an
            // out-of-range Value to a NumericUpDown throws; with Minimum 10 and Maximum 500, a
            // stored 5 shows as 10 and a stored 800 shows as 500.
            siNumericUpDownPorPag.Value = LocalConfig.Instancia.RegistrosPorPagina < siNumericUpDownPorPag.Minimum ? siNumericUpDownPorPag.Minimum : LocalConfig.Instancia.RegistrosPorPagina > siNumericUpDownPorPag.Maximum ? siNumericUpDownPorPag.Maximum : LocalConfig.Instancia.RegistrosPorPagina;
            // Clamped the same way against the Maximum of 1440 set in InitializeComponent.
            siNumericUpDownTempoDeCache.Value = LocalConfig.Instancia.TempoDeCacheMinutos < siNumericUpDownTempoDeCache.Minimum ? siNumericUpDownTempoDeCache.Minimum : LocalConfig.Instancia.TempoDeCacheMinutos > siNumericUpDownTempoDeCache.Maximum ? siNumericUpDownTempoDeCache.Maximum : LocalConfig.Instancia.TempoDeCacheMinutos;
            siTextBoxFtpHost.Text = LocalConfig.Instancia.FtpHost;
            siTextBoxFtpUser.Text = LocalConfig.Instancia.FtpUser;
            siTextBoxFtpSenha.Text = LocalConfig.Instancia.FTPSenha;
            siTextBoxFtpURL.Text = LocalConfig.Instancia.FTPUrlPath;
            siCheckBoxRedimensionarNovasImagens.Checked = LocalConfig.Instancia.RedimensionarNovasImagens;
            siNumericUpDownImgAltura.Value = LocalConfig.Instancia.ImgAltura;
            siNumericUpDownImgLargura.Value = LocalConfig.Instancia.ImgLargura;
        }

        /// <summary>
        /// Copies every control back into the shared config object and then persists it. Any
        /// exception from a setter or from Save ends up in labelStatus instead of escaping the
        /// click handler.
        /// </summary>
        private void siButtonGravar_Click(object sender, EventArgs e)
        {
            labelStatus.Text = "";

            try
            {
                LocalConfig.Instancia.ApiKey = siTextBoxApiKey.Text;
                LocalConfig.Instancia.ApiSecret = siTextBoxApiSecret.Text;
                LocalConfig.Instancia.ApiUrl = siTextBoxURL.Text;
                LocalConfig.Instancia.AbrirEmAbas = siCheckBoxAbrirEmAbas.Checked;
                LocalConfig.Instancia.IgnoreSSL = siCheckBoxIgnoreSSL.Checked;
                LocalConfig.Instancia.HeaderAuth = siCheckBoxAuthHeader.Checked;
                LocalConfig.Instancia.RegistrosPorPagina = (int)siNumericUpDownPorPag.Value;
                LocalConfig.Instancia.TempoDeCacheMinutos = (int)siNumericUpDownTempoDeCache.Value;
                LocalConfig.Instancia.FtpHost = siTextBoxFtpHost.Text;
                LocalConfig.Instancia.FtpUser = siTextBoxFtpUser.Text;
                LocalConfig.Instancia.FTPSenha = siTextBoxFtpSenha.Text;
                LocalConfig.Instancia.FTPUrlPath = siTextBoxFtpURL.Text;
                LocalConfig.Instancia.RedimensionarNovasImagens = siCheckBoxRedimensionarNovasImagens.Checked;
                LocalConfig.Instancia.ImgAltura = (int)siNumericUpDownImgAltura.Value;
                LocalConfig.Instancia.ImgLargura = (int)siNumericUpDownImgLargura.Value;
                // Save runs only after all assignments. If it throws, the in-memory config already
                // holds the new values even though they were not persisted.
                LocalConfig.Save();
                labelStatus.Text = "The settings have been saved successfully!";
            }
            catch (Exception ex)
            {
                labelStatus.Text = $"Error: {ex.Message}";
            }
        }

        /// <summary>
        /// Runs on the UI thread and awaits the network call, so the form stays responsive while
        /// the spinner shows. The test uses the unsaved text box and checkbox values, not the
        /// stored config.
        /// </summary>
        private async void siButtonTest_Click(object sender, EventArgs e)
        {
            labelStatus.Text = "";
            labelConnecting.Visible = circularProgressBar1.Visible = true;
            try
            {
                var woo = new Service.WooCommerceService(siTextBoxURL.Text, siTextBoxApiKey.Text, siTextBoxApiSecret.Text, siCheckBoxAuthHeader.Checked, siCheckBoxIgnoreSSL.Checked);

                var systemStatus = await woo.GetSystemStatus();

                if (systemStatus.environment.site_url == siTextBoxURL.Text)
                {
                    labelStatus.Text = $"Successfully connected";
                }
                else
                {
                    labelStatus.Text = $"Attention to the connection url has been changed.";
                    siTextBoxURL.Text = systemStatus.environment.site_url;
                }

                // Each append raises TextChanged again. The first line is kept, so the color
                // chosen from it does not change.
                labelStatus.Text += $"\r\nWordPress: {systemStatus.environment.wp_version}";
                labelStatus.Text += $"\r\nWooCommerce: {systemStatus.environment.version}";
                labelStatus.Text += $"\r\nMySQL: {systemStatus.environment.mysql_version}";
                labelStatus.Text += $"\r\nPHP: {systemStatus.environment.php_version}";
                labelStatus.Text += $"\r\nServer: {systemStatus.environment.server_info}";
            }
            catch (Exception ex)
            {
                labelStatus.Text = $"Error when trying to connect: {ex.Message}";
            }
            finally
            {
                // Hides the spinner and the connecting label on both the success path and the
                // error path.
                labelConnecting.Visible = circularProgressBar1.Visible = false;
            }
        }

        /// <summary>
        /// Keywords are checked in order and the first match wins. "Cache cleared successfully"
        /// gets SucessColor, while "Cache cleared with errors" and "Error when trying to connect"
        /// contain "erro" and get ErrorColor. The empty text each handler sets first falls through
        /// to PrimaryColor.
        /// </summary>
        private void labelStatus_TextChanged(object sender, EventArgs e)
        {
            if (labelStatus.Text.ToLower().Contains("succes"))
            {
                labelStatus.ForeColor = QuameRa.Forms.Base.Theme.SiTheme.TemaAtual.SucessColor;
            }
            else if (labelStatus.Text.ToLower().Contains("attention"))
            {
                labelStatus.ForeColor = QuameRa.Forms.Base.Theme.SiTheme.TemaAtual.AlertColor;
            }
            else if (labelStatus.Text.ToLower().Contains("erro"))
            {
                labelStatus.ForeColor = QuameRa.Forms.Base.Theme.SiTheme.TemaAtual.ErrorColor;
            }
            else
            {
                labelStatus.ForeColor = QuameRa.Forms.Base.Theme.SiTheme.TemaAtual.PrimaryColor;
            }
        }

        private void siButtonCreateKey_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(siTextBoxURL.Text))
            {
                string tURL = siTextBoxURL.Text + (siTextBoxURL.Text.EndsWith("/") ? "" : "/") + "wp-admin/admin.php?page=wc-settings&tab=advanced&section=keys";
                System.Diagnostics.Process.Start(tURL);

            }
        }

        private void siButtonClearCache_Click(object sender, EventArgs e)
        {
            // The image cache lives in an ImageCache folder beside the executable.
            var directory = new DirectoryInfo(Application.StartupPath + "\\ImageCache\\");
            if (directory.Exists)
            {
                // GetFiles returns only top-level files, so any subfolders and their contents are
                // left in place.
                var files = directory.GetFiles();
                var hasFileError = false;

                foreach (var file in files)
                {
                    // Each file has its own try block, so one file that can't be deleted is logged
                    // and the loop goes on with the rest. The flag then switches the final
                    // message.
                    try
                    {
                        file.Delete();
                    }
                    catch (Exception ex)
                    {
                        Service.WooCommerceService.AddLog($"Error clearing the cache: {ex.Message}");

                        hasFileError = true;
                    }
                }
                if (hasFileError)
                    labelStatus.Text = $"Cache cleared with errors";

                else
                    labelStatus.Text = $"Cache cleared successfully";
            }
            else
            {
                labelStatus.Text = $"There is no cache to delete";
            }
        }

        private void siButtonLimparCacheApi_Click(object sender, EventArgs e)
        {
            // No result is checked, so the success message is shown whenever this call returns
            // without throwing.
            Service.WooCommerceService.LimparCache();
            labelStatus.Text = $"Cache cleared successfully";
        }
        #region Inicialização

        /// <summary>
        /// Disposes the designer component container before the base form cleans up its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates, lays out and nests all controls, and subscribes the handlers above. Layout is
        /// suspended and the numeric controls are held in BeginInit until every property is set,
        /// then resumed together at the end.
        /// </summary>
        private void InitializeComponent()
        {
            siTextBoxApiKey = new SiTextBox();
            siTextBoxURL = new SiTextBox();
            siTextBoxApiSecret = new SiTextBox();
            siCheckBoxAbrirEmAbas = new SiCheckBox();
            siCheckBoxAuthHeader = new SiCheckBox();
            siCheckBoxIgnoreSSL = new SiCheckBox();
            siButtonTest = new SiButton();
            circularProgressBar1 = new CircularProgressBar.CircularProgressBar();
            labelConnecting = new Label();
            labelStatus = new Label();
            siButtonCreateKey = new SiButton();
            siNumericUpDownPorPag = new SiNumericUpDown();
            siButtonGravar = new SiButton();
            siButton1 = new SiButton();
            tabControl1 = new TabControl();
            tabPage2 = new TabPage();
            label2 = new Label();
            siNumericUpDownTempoDeCache = new SiNumericUpDown();
            tabPage1 = new TabPage();
            groupBox1 = new GroupBox();
            siCheckBoxRedimensionarNovasImagens = new SiCheckBox();
            siNumericUpDownImgAltura = new SiNumericUpDown();
            siNumericUpDownImgLargura = new SiNumericUpDown();
            siButton2 = new SiButton();
            tabPage3 = new TabPage();
            label1 = new Label();
            siTextBoxFtpUser = new SiTextBox();
            siTextBoxFtpURL = new SiTextBox();
            siTextBoxFtpSenha = new SiTextBox();
            siTextBoxFtpHost = new SiTextBox();
            panel1 = new Panel();
            ((System.ComponentModel.ISupportInitialize)siNumericUpDownPorPag).BeginInit();
            tabControl1.SuspendLayout();
            tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)siNumericUpDownTempoDeCache).BeginInit();
            tabPage1.SuspendLayout();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)siNumericUpDownImgAltura).BeginInit();
            ((System.ComponentModel.ISupportInitialize)siNumericUpDownImgLargura).BeginInit();
            tabPage3.SuspendLayout();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // siTextBoxApiKey
            // 
            siTextBoxApiKey.BackColor = System.Drawing.Color.White;
            siTextBoxApiKey.BorderStyle = BorderStyle.FixedSingle;
            siTextBoxApiKey.Caption = "Api Key";
            siTextBoxApiKey.CharType = WooManager.Enums.TextType.None;
            siTextBoxApiKey.Description = "siTextBox1";
            siTextBoxApiKey.FontCaption = new System.Drawing.Font("Trebuchet MS", 9.25F);
            siTextBoxApiKey.Location = new System.Drawing.Point(20, 67);
            siTextBoxApiKey.Name = "siTextBoxApiKey";
            siTextBoxApiKey.Obrigatorio = false;
            siTextBoxApiKey.PlaceHolder = "ck_xxxxxxxxxxxxxxxxxxx";
            siTextBoxApiKey.Size = new System.Drawing.Size(293, 25);
            siTextBoxApiKey.TabEnter = true;
            siTextBoxApiKey.TabIndex = 1;
            // 
            // siTextBoxURL
            // 
            siTextBoxURL.BackColor = System.Drawing.Color.White;
            siTextBoxURL.BorderStyle = BorderStyle.FixedSingle;
            siTextBoxURL.Caption = "Woo URL";
            siTextBoxURL.CharType = WooManager.Enums.TextType.None;
            siTextBoxURL.Description = "siTextBox1";
            siTextBoxURL.FontCaption = new System.Drawing.Font("Trebuchet MS", 9.25F);
            siTextBoxURL.Location = new System.Drawing.Point(20, 22);
            siTextBoxURL.Name = "siTextBoxURL";
            siTextBoxURL.Obrigatorio = false;
            siTextBoxURL.PlaceHolder = "https://yourstore.com";
            siTextBoxURL.Size = new System.Drawing.Size(293, 25);
            siTextBoxURL.TabEnter = true;
            siTextBoxURL.TabIndex = 0;
            // 
            // siTextBoxApiSecret
            // 
            siTextBoxApiSecret.BackColor = System.Drawing.Color.White;
            siTextBoxApiSecret.BorderStyle = BorderStyle.FixedSingle;
            siTextBoxApiSecret.Caption = "Api Secret";
            siTextBoxApiSecret.CharType = WooManager.Enums.TextType.None;
            siTextBoxApiSecret.Description = "siTextBox1";
            siTextBoxApiSecret.FontCaption = new System.Drawing.Font("Trebuchet MS", 9.25F);
            siTextBoxApiSecret.Location = new System.Drawing.Point(20, 112);
            siTextBoxApiSecret.Name = "siTextBoxApiSecret";
            siTextBoxApiSecret.Obrigatorio = false;
            siTextBoxApiSecret.PasswordChar = '*';
            siTextBoxApiSecret.PlaceHolder = "cs_xxxxxxxxxxxxxxxxxxx";
            siTextBoxApiSecret.Size = new System.Drawing.Size(293, 25);
            siTextBoxApiSecret.TabEnter = true;
            siTextBoxApiSecret.TabIndex = 3;
            // 
            // siCheckBoxAbrirEmAbas
            // 
            siCheckBoxAbrirEmAbas.AutoSize = true;
            siCheckBoxAbrirEmAbas.Description = null;
            siCheckBoxAbrirEmAbas.Location = new System.Drawing.Point(8, 6);
            siCheckBoxAbrirEmAbas.Name = "siCheckBoxAbrirEmAbas";
            siCheckBoxAbrirEmAbas.Obrigatorio = false;
            siCheckBoxAbrirEmAbas.Size = new System.Drawing.Size(90, 23);
            siCheckBoxAbrirEmAbas.TabEnter = false;
            siCheckBoxAbrirEmAbas.TabIndex = 0;
            siCheckBoxAbrirEmAbas.Text = Settings.Default.chkAbrirEmAbas;
            siCheckBoxAbrirEmAbas.UseVisualStyleBackColor = true;
            // 
            // siCheckBoxAuthHeader
            // 
            siCheckBoxAuthHeader.AutoSize = true;
            siCheckBoxAuthHeader.DataBindings.Add(new Binding("Text", Settings.Default, "headerAuth", true, DataSourceUpdateMode.OnPropertyChanged));
            siCheckBoxAuthHeader.Description = null;
            siCheckBoxAuthHeader.Location = new System.Drawing.Point(135, 149);
            siCheckBoxAuthHeader.Name = "siCheckBoxAuthHeader";
            siCheckBoxAuthHeader.Obrigatorio = false;
            siCheckBoxAuthHeader.Size = new System.Drawing.Size(183, 23);
            siCheckBoxAuthHeader.TabEnter = false;
            siCheckBoxAuthHeader.TabIndex = 5;
            siCheckBoxAuthHeader.Text = Settings.Default.headerAuth;
            siCheckBoxAuthHeader.UseVisualStyleBackColor = true;
            // 
            // siCheckBoxIgnoreSSL
            // 
            siCheckBoxIgnoreSSL.AutoSize = true;
            siCheckBoxIgnoreSSL.DataBindings.Add(new Binding("Text", Settings.Default, "ignoreSSL", true, DataSourceUpdateMode.OnPropertyChanged));
            siCheckBoxIgnoreSSL.Description = null;
            siCheckBoxIgnoreSSL.Location = new System.Drawing.Point(20, 149);
            siCheckBoxIgnoreSSL.Name = "siCheckBoxIgnoreSSL";
            siCheckBoxIgnoreSSL.Obrigatorio = false;
            siCheckBoxIgnoreSSL.Size = new System.Drawing.Size(98, 23);
            siCheckBoxIgnoreSSL.TabEnter = false;
            siCheckBoxIgnoreSSL.TabIndex = 4;
            siCheckBoxIgnoreSSL.Text = Settings.Default.ignoreSSL;
            siCheckBoxIgnoreSSL.UseVisualStyleBackColor = true;
            // 
            // siButtonTest
            // 
            siButtonTest.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 47, 108);
            siButtonTest.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(105, 179, 231);
            siButtonTest.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(232, 246, 255);
            siButtonTest.FlatStyle = FlatStyle.Flat;
            siButtonTest.Location = new System.Drawing.Point(20, 222);
            siButtonTest.Name = "siButtonTest";
            siButtonTest.Rounded = false;
            siButtonTest.Size = new System.Drawing.Size(125, 50);
            siButtonTest.TabIndex = 7;
            siButtonTest.Text = Settings.Default.test;
            siButtonTest.UseVisualStyleBackColor = true;
            siButtonTest.Click += siButtonTest_Click;
            // 
            // circularProgressBar1
            // 
            circularProgressBar1.AnimationFunction = WinFormAnimation.KnownAnimationFunctions.Liner;
            circularProgressBar1.AnimationSpeed = 500;
            circularProgressBar1.BackColor = System.Drawing.Color.Transparent;
            circularProgressBar1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            circularProgressBar1.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            circularProgressBar1.InnerColor = System.Drawing.Color.Empty;
            circularProgressBar1.InnerMargin = 2;
            circularProgressBar1.InnerWidth = -1;
            circularProgressBar1.Location = new System.Drawing.Point(12, 66);
            circularProgressBar1.MarqueeAnimationSpeed = 2000;
            circularProgressBar1.Name = "circularProgressBar1";
            circularProgressBar1.OuterColor = System.Drawing.Color.Silver;
            circularProgressBar1.OuterMargin = -15;
            circularProgressBar1.OuterWidth = 15;
            circularProgressBar1.ProgressColor = System.Drawing.Color.FromArgb(0, 115, 170);
            circularProgressBar1.ProgressWidth = 5;
            circularProgressBar1.SecondaryFont = new System.Drawing.Font("Microsoft Sans Serif", 36F);
            circularProgressBar1.Size = new System.Drawing.Size(48, 48);
            circularProgressBar1.StartAngle = 90;
            circularProgressBar1.Style = ProgressBarStyle.Marquee;
            circularProgressBar1.SubscriptColor = System.Drawing.Color.FromArgb(192, 64, 0);
            circularProgressBar1.SubscriptMargin = new Padding(10, -35, 0, 0);
            circularProgressBar1.SubscriptText = "";
            circularProgressBar1.SuperscriptColor = System.Drawing.Color.Teal;
            circularProgressBar1.SuperscriptMargin = new Padding(10, 35, 0, 0);
            circularProgressBar1.SuperscriptText = "";
            circularProgressBar1.TabIndex = 1;
            circularProgressBar1.TextMargin = new Padding(0);
            circularProgressBar1.Value = 68;
            circularProgressBar1.Visible = false;
            // 
            // labelConnecting
            // 
            labelConnecting.AutoSize = true;
            labelConnecting.Location = new System.Drawing.Point(66, 84);
            labelConnecting.Name = "labelConnecting";
            labelConnecting.Size = new System.Drawing.Size(88, 19);
            labelConnecting.TabIndex = 2;
            labelConnecting.Text = "Connecting...";
            labelConnecting.Visible = false;
            // 
            // labelStatus
            // 
            labelStatus.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            labelStatus.Location = new System.Drawing.Point(3, 9);
            labelStatus.Name = "labelStatus";
            labelStatus.Size = new System.Drawing.Size(621, 128);
            labelStatus.TabIndex = 0;
            labelStatus.Text = "Status...";
            labelStatus.TextChanged += labelStatus_TextChanged;
            // 
            // siButtonCreateKey
            // 
            siButtonCreateKey.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 115, 170);
            siButtonCreateKey.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 160, 210);
            siButtonCreateKey.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(232, 246, 255);
            siButtonCreateKey.FlatStyle = FlatStyle.Flat;
            siButtonCreateKey.Location = new System.Drawing.Point(319, 60);
            siButtonCreateKey.Name = "siButtonCreateKey";
            siButtonCreateKey.Rounded = false;
            siButtonCreateKey.Size = new System.Drawing.Size(97, 34);
            siButtonCreateKey.TabIndex = 2;
            siButtonCreateKey.Text = "New Key";
            siButtonCreateKey.UseVisualStyleBackColor = true;
            siButtonCreateKey.Click += siButtonCreateKey_Click;
            // 
            // siNumericUpDownPorPag
            // 
            siNumericUpDownPorPag.BackColor = System.Drawing.Color.White;
            siNumericUpDownPorPag.Caption = "Records p/ Page";
            siNumericUpDownPorPag.Description = "siNumericUpDownPorPag";
            siNumericUpDownPorPag.FontCaption = new System.Drawing.Font("Segoe UI", 8F);
            siNumericUpDownPorPag.Location = new System.Drawing.Point(20, 187);
            siNumericUpDownPorPag.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            siNumericUpDownPorPag.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            siNumericUpDownPorPag.Name = "siNumericUpDownPorPag";
            siNumericUpDownPorPag.Obrigatorio = false;
            siNumericUpDownPorPag.PlaceHolder = null;
            siNumericUpDownPorPag.Size = new System.Drawing.Size(97, 25);
            siNumericUpDownPorPag.TabEnter = true;
            siNumericUpDownPorPag.TabIndex = 6;
            siNumericUpDownPorPag.TextAlign = HorizontalAlignment.Right;
            siNumericUpDownPorPag.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // siButtonGravar
            // 
            siButtonGravar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            siButtonGravar.BackColor = System.Drawing.Color.FromArgb(0, 160, 210);
            siButtonGravar.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 160, 210);
            siButtonGravar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(51, 51, 51);
            siButtonGravar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 115, 170);
            siButtonGravar.FlatStyle = FlatStyle.Flat;
            siButtonGravar.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            siButtonGravar.ForeColor = System.Drawing.Color.White;
            siButtonGravar.Location = new System.Drawing.Point(630, 12);
            siButtonGravar.Name = "siButtonGravar";
            siButtonGravar.Rounded = false;
            siButtonGravar.Size = new System.Drawing.Size(158, 50);
            siButtonGravar.TabIndex = 3;
            siButtonGravar.Text = "Gravar";
            siButtonGravar.UseVisualStyleBackColor = false;
            siButtonGravar.Click += siButtonGravar_Click;
            // 
            // siButton1
            // 
            siButton1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 115, 170);
            siButton1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 160, 210);
            siButton1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(232, 246, 255);
            siButton1.FlatStyle = FlatStyle.Flat;
            siButton1.Location = new System.Drawing.Point(8, 153);
            siButton1.Name = "siButton1";
            siButton1.Rounded = false;
            siButton1.Size = new System.Drawing.Size(283, 32);
            siButton1.TabIndex = 1;
            siButton1.Text = "Limpar Cache de Imagens";
            siButton1.UseVisualStyleBackColor = true;
            siButton1.Click += siButtonClearCache_Click;
            // 
            // tabControl1
            // 
            tabControl1.Controls.Add(tabPage2);
            tabControl1.Controls.Add(tabPage1);
            tabControl1.Controls.Add(tabPage3);
            tabControl1.Dock = DockStyle.Fill;
            tabControl1.Location = new System.Drawing.Point(0, 140);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new System.Drawing.Size(800, 310);
            tabControl1.TabIndex = 1;
            // 
            // tabPage2
            // 
            tabPage2.Controls.Add(label2);
            tabPage2.Controls.Add(siButtonCreateKey);
            tabPage2.Controls.Add(siButtonTest);
            tabPage2.Controls.Add(siCheckBoxIgnoreSSL);
            tabPage2.Controls.Add(siCheckBoxAuthHeader);
            tabPage2.Controls.Add(siTextBoxApiSecret);
            tabPage2.Controls.Add(siNumericUpDownTempoDeCache);
            tabPage2.Controls.Add(siNumericUpDownPorPag);
            tabPage2.Controls.Add(siTextBoxApiKey);
            tabPage2.Controls.Add(siTextBoxURL);
            tabPage2.Location = new System.Drawing.Point(4, 26);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new Padding(3);
            tabPage2.Size = new System.Drawing.Size(792, 280);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "WooCommerce";
            tabPage2.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            label2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(701, 253);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(83, 19);
            label2.TabIndex = 18;
            label2.Text = "17/10/2020";
            // 
            // siNumericUpDownTempoDeCache
            // 
            siNumericUpDownTempoDeCache.BackColor = System.Drawing.Color.White;
            siNumericUpDownTempoDeCache.Caption = "Tempo de Cache (min)";
            siNumericUpDownTempoDeCache.Description = "siNumericUpDownPorPag";
            siNumericUpDownTempoDeCache.FontCaption = new System.Drawing.Font("Segoe UI", 8F);
            siNumericUpDownTempoDeCache.Location = new System.Drawing.Point(123, 187);
            siNumericUpDownTempoDeCache.Maximum = new decimal(new int[] { 1440, 0, 0, 0 });
            siNumericUpDownTempoDeCache.Name = "siNumericUpDownTempoDeCache";
            siNumericUpDownTempoDeCache.Obrigatorio = false;
            siNumericUpDownTempoDeCache.PlaceHolder = null;
            siNumericUpDownTempoDeCache.Size = new System.Drawing.Size(126, 25);
            siNumericUpDownTempoDeCache.TabEnter = true;
            siNumericUpDownTempoDeCache.TabIndex = 12;
            siNumericUpDownTempoDeCache.TextAlign = HorizontalAlignment.Right;
            siNumericUpDownTempoDeCache.Value = new decimal(new int[] { 60, 0, 0, 0 });
            // 
            // tabPage1
            // 
            tabPage1.Controls.Add(groupBox1);
            tabPage1.Controls.Add(siButton2);
            tabPage1.Controls.Add(siButton1);
            tabPage1.Controls.Add(siCheckBoxAbrirEmAbas);
            tabPage1.Location = new System.Drawing.Point(4, 26);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new Padding(3);
            tabPage1.Size = new System.Drawing.Size(792, 280);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "Preferências";
            tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(siCheckBoxRedimensionarNovasImagens);
            groupBox1.Controls.Add(siNumericUpDownImgLargura);
            groupBox1.Controls.Add(siNumericUpDownImgAltura);
            groupBox1.Location = new System.Drawing.Point(8, 35);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(222, 85);
            groupBox1.TabIndex = 28;
            groupBox1.TabStop = false;
            groupBox1.Text = "Redimensionar Novas Imagens";
            // 
            // siCheckBoxRedimensionarNovasImagens
            // 
            siCheckBoxRedimensionarNovasImagens.AutoSize = true;
            siCheckBoxRedimensionarNovasImagens.Description = null;
            siCheckBoxRedimensionarNovasImagens.Font = new System.Drawing.Font("Segoe UI", 9F);
            siCheckBoxRedimensionarNovasImagens.Location = new System.Drawing.Point(6, 20);
            siCheckBoxRedimensionarNovasImagens.Name = "siCheckBoxRedimensionarNovasImagens";
            siCheckBoxRedimensionarNovasImagens.Obrigatorio = false;
            siCheckBoxRedimensionarNovasImagens.Size = new System.Drawing.Size(81, 19);
            siCheckBoxRedimensionarNovasImagens.TabEnter = false;
            siCheckBoxRedimensionarNovasImagens.TabIndex = 29;
            siCheckBoxRedimensionarNovasImagens.Text = Settings.Default.chkAbrirEmAbas;
            siCheckBoxRedimensionarNovasImagens.UseVisualStyleBackColor = true;
            // 
            // siNumericUpDownImgAltura
            // 
            siNumericUpDownImgAltura.BackColor = System.Drawing.Color.White;
            siNumericUpDownImgAltura.Caption = "Altura (px)";
            siNumericUpDownImgAltura.Description = "siNumericUpDownPorPag";
            siNumericUpDownImgAltura.FontCaption = new System.Drawing.Font("Segoe UI", 8F);
            siNumericUpDownImgAltura.Location = new System.Drawing.Point(6, 51);
            siNumericUpDownImgAltura.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            siNumericUpDownImgAltura.Name = "siNumericUpDownImgAltura";
            siNumericUpDownImgAltura.Obrigatorio = false;
            siNumericUpDownImgAltura.PlaceHolder = null;
            siNumericUpDownImgAltura.Size = new System.Drawing.Size(97, 25);
            siNumericUpDownImgAltura.TabEnter = true;
            siNumericUpDownImgAltura.TabIndex = 24;
            siNumericUpDownImgAltura.TextAlign = HorizontalAlignment.Right;
            siNumericUpDownImgAltura.Value = new decimal(new int[] { 300, 0, 0, 0 });
            // 
            // siNumericUpDownImgLargura
            // 
            siNumericUpDownImgLargura.BackColor = System.Drawing.Color.White;
            siNumericUpDownImgLargura.Caption = "Largura (px)";
            siNumericUpDownImgLargura.Description = "siNumericUpDownPorPag";
            siNumericUpDownImgLargura.FontCaption = new System.Drawing.Font("Segoe UI", 8F);
            siNumericUpDownImgLargura.Location = new System.Drawing.Point(109, 51);
            siNumericUpDownImgLargura.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            siNumericUpDownImgLargura.Name = "siNumericUpDownImgLargura";
            siNumericUpDownImgLargura.Obrigatorio = false;
            siNumericUpDownImgLargura.PlaceHolder = null;
            siNumericUpDownImgLargura.Size = new System.Drawing.Size(97, 25);
            siNumericUpDownImgLargura.TabEnter = true;
            siNumericUpDownImgLargura.TabIndex = 26;
            siNumericUpDownImgLargura.TextAlign = HorizontalAlignment.Right;
            siNumericUpDownImgLargura.Value = new decimal(new int[] { 300, 0, 0, 0 });
            // 
            // siButton2
            // 
            siButton2.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 115, 170);
            siButton2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 160, 210);
            siButton2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(232, 246, 255);
            siButton2.FlatStyle = FlatStyle.Flat;
            siButton2.Location = new System.Drawing.Point(8, 191);
            siButton2.Name = "siButton2";
            siButton2.Rounded = false;
            siButton2.Size = new System.Drawing.Size(283, 32);
            siButton2.TabIndex = 2;
            siButton2.Text = "Limpar Cache da API";
            siButton2.UseVisualStyleBackColor = true;
            siButton2.Click += siButtonLimparCacheApi_Click;
            // 
            // tabPage3
            // 
            tabPage3.Controls.Add(label1);
            tabPage3.Controls.Add(siTextBoxFtpUser);
            tabPage3.Controls.Add(siTextBoxFtpURL);
            tabPage3.Controls.Add(siTextBoxFtpSenha);
            tabPage3.Controls.Add(siTextBoxFtpHost);
            tabPage3.Location = new System.Drawing.Point(4, 26);
            tabPage3.Name = "tabPage3";
            tabPage3.Padding = new Padding(3);
            tabPage3.Size = new System.Drawing.Size(792, 280);
            tabPage3.TabIndex = 2;
            tabPage3.Text = "FTP";
            tabPage3.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            label1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 0);
            label1.Location = new System.Drawing.Point(11, 200);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(503, 88);
            label1.TabIndex = 4;
            label1.Text = "Um servidor FTP é necessário para fazer o upload de imagens. Após a inserção no WooCommerce, as imagens são apagadas.\r\n\r\nUma URL Path é onde a imagem estará acessível por HTTP após o upload FTP.";
            // 
            // siTextBoxFtpUser
            // 
            siTextBoxFtpUser.BackColor = System.Drawing.Color.White;
            siTextBoxFtpUser.BorderStyle = BorderStyle.FixedSingle;
            siTextBoxFtpUser.Caption = "Usuário FTP";
            siTextBoxFtpUser.CharType = WooManager.Enums.TextType.None;
            siTextBoxFtpUser.Description = "siTextBox1";
            siTextBoxFtpUser.FontCaption = new System.Drawing.Font("Trebuchet MS", 9.25F);
            siTextBoxFtpUser.Location = new System.Drawing.Point(8, 76);
            siTextBoxFtpUser.Name = "siTextBoxFtpUser";
            siTextBoxFtpUser.Obrigatorio = false;
            siTextBoxFtpUser.PlaceHolder = "user";
            siTextBoxFtpUser.Size = new System.Drawing.Size(293, 25);
            siTextBoxFtpUser.TabEnter = true;
            siTextBoxFtpUser.TabIndex = 1;
            // 
            // siTextBoxFtpURL
            // 
            siTextBoxFtpURL.BackColor = System.Drawing.Color.White;
            siTextBoxFtpURL.BorderStyle = BorderStyle.FixedSingle;
            siTextBoxFtpURL.Caption = "FTP URL Path";
            siTextBoxFtpURL.CharType = WooManager.Enums.TextType.None;
            siTextBoxFtpURL.Description = "siTextBox1";
            siTextBoxFtpURL.FontCaption = new System.Drawing.Font("Trebuchet MS", 9.25F);
            siTextBoxFtpURL.Location = new System.Drawing.Point(8, 168);
            siTextBoxFtpURL.Name = "siTextBoxFtpURL";
            siTextBoxFtpURL.Obrigatorio = false;
            siTextBoxFtpURL.PlaceHolder = "http://hostftp.com/tempftp/";
            siTextBoxFtpURL.Size = new System.Drawing.Size(293, 25);
            siTextBoxFtpURL.TabEnter = true;
            siTextBoxFtpURL.TabIndex = 3;
            // 
            // siTextBoxFtpSenha
            // 
            siTextBoxFtpSenha.BackColor = System.Drawing.Color.White;
            siTextBoxFtpSenha.BorderStyle = BorderStyle.FixedSingle;
            siTextBoxFtpSenha.Caption = "Senha FTP";
            siTextBoxFtpSenha.CharType = WooManager.Enums.TextType.None;
            siTextBoxFtpSenha.Description = "siTextBox1";
            siTextBoxFtpSenha.FontCaption = new System.Drawing.Font("Trebuchet MS", 9.25F);
            siTextBoxFtpSenha.Location = new System.Drawing.Point(8, 121);
            siTextBoxFtpSenha.Name = "siTextBoxFtpSenha";
            siTextBoxFtpSenha.Obrigatorio = false;
            siTextBoxFtpSenha.PasswordChar = '*';
            siTextBoxFtpSenha.PlaceHolder = "password";
            siTextBoxFtpSenha.Size = new System.Drawing.Size(293, 25);
            siTextBoxFtpSenha.TabEnter = true;
            siTextBoxFtpSenha.TabIndex = 2;
            // 
            // siTextBoxFtpHost
            // 
            siTextBoxFtpHost.BackColor = System.Drawing.Color.White;
            siTextBoxFtpHost.BorderStyle = BorderStyle.FixedSingle;
            siTextBoxFtpHost.Caption = "FTP Host";
            siTextBoxFtpHost.CharType = WooManager.Enums.TextType.None;
            siTextBoxFtpHost.Description = "siTextBox1";
            siTextBoxFtpHost.FontCaption = new System.Drawing.Font("Trebuchet MS", 9.25F);
            siTextBoxFtpHost.Location = new System.Drawing.Point(8, 27);
            siTextBoxFtpHost.Name = "siTextBoxFtpHost";
            siTextBoxFtpHost.Obrigatorio = false;
            siTextBoxFtpHost.PlaceHolder = "ftp://hostftp.com:21";
            siTextBoxFtpHost.Size = new System.Drawing.Size(293, 25);
            siTextBoxFtpHost.TabEnter = true;
            siTextBoxFtpHost.TabIndex = 0;
            // 
            // panel1
            // 
            panel1.Controls.Add(siButtonGravar);
            panel1.Controls.Add(labelConnecting);
            panel1.Controls.Add(circularProgressBar1);
            panel1.Controls.Add(labelStatus);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(800, 140);
            panel1.TabIndex = 0;
            // 
            // FormConfig
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(800, 450);
            Controls.Add(tabControl1);
            Controls.Add(panel1);
            Name = "FormConfig";
            Text = Settings.Default.FormConfigText;
            Load += FormConfig_Load;
            ((System.ComponentModel.ISupportInitialize)siNumericUpDownPorPag).EndInit();
            tabControl1.ResumeLayout(false);
            tabPage2.ResumeLayout(false);
            tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)siNumericUpDownTempoDeCache).EndInit();
            tabPage1.ResumeLayout(false);
            tabPage1.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)siNumericUpDownImgAltura).EndInit();
            ((System.ComponentModel.ISupportInitialize)siNumericUpDownImgLargura).EndInit();
            tabPage3.ResumeLayout(false);
            tabPage3.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
        }
        #endregion
    }
}
