/*
 * Holds one file in memory as bytes plus metadata, loaded by browsing, drag and drop or download
 * from a URL, and lets the user save it or open it in an external program and then reload the
 * edited copy. Four bottom-docked panels take turns being visible to show the state: load buttons
 * when empty, cancel during a download, save/open while a file is held, and cancel while an
 * external editor runs. SetFile and LimparArquivo each set FileData, Info, the labels and the
 * panels together, and the loading paths normally end in one of them. FileProperties carries the
 * metadata and round-trips through a semicolon-separated line, which SValue exposes.
 */
using QuameRa.Common.Extensions;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using WooManager.Enums;

namespace QuameRa.Forms.Base.Controles
{
    public class SiFileInput : UserControl, ISiInputControl
    {
        private SiButton siButton1;
        private Label labelCaption;
        private Label labelArquivo;
        private Label labelInfo;
        private SiButton siButton2;
        private Panel panelButtonsLoad;
        private PictureBox pictureBoxIcon;
        private SiButton siButton3;
        private Button button1;
        private ImageList imageList1;
        private IContainer components;
        private ProgressBar progressBar1;
        private Panel panelButtonCancelDownload;
        private SiButton siButtonCancelDownload;
        private Panel panelButtonsOpen;
        private SiButton siButtonSave;
        private SiButton siButtonAbrir;
        private Panel panelCancelEdit;
        private Label label1;
        private SiButton siButtonCancelEdit;
        /// <summary>
        /// Shown in labelInfo whenever the control is empty; LimparArquivo restores it.
        /// </summary>
        private const string DefaultText = "Arraste, procure ou informe uma URL para adicionar um arquivo.";
        /// <summary>
        /// Replaced on each open in the external editor and cancelled by the cancel-edit button;
        /// when the editor task returns, a cancelled token means the temp file is not reloaded.
        /// </summary>
        protected CancellationTokenSource tokenEdit;

        public bool Obrigatorio { get; set; }

        public bool TabEnter { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// SetFile sets this to a non-empty array and LimparArquivo sets it to null; the open
        /// handler's finally block uses null to decide which panel to show.
        /// </summary>
        public byte[] FileData { get; set; }

        /// <summary>
        /// Returns the metadata line, not the bytes; an empty control still yields a line with a
        /// default date, zero length and empty name fields.
        /// </summary>
        public string SValue => Info.ToString();

        public void SetBackGroundColor()
        {

        }

        /// <summary>
        /// Starts as an empty instance so SValue has an object to format before any file is loaded.
        /// </summary>
        public FileProperties Info { get; set; } = new FileProperties();

        /// <summary>
        /// Set by the cancel button and read only in the progress handler, so cancellation takes
        /// effect at the next progress event.
        /// </summary>
        private bool cancelDownload = false;
        /// <summary>
        /// Kept in a field so the cancel-edit handler can kill the process that the open handler is
        /// waiting on.
        /// </summary>
        private Process processEdit = null;
        public SiFileInput()
        {
            InitializeComponent();
            this.TabStop = false;
        }

        /// <summary>
        /// Icons in imageList1 are keyed by lowercase extension, and index 0 (".bin") is the
        /// fallback used by SetFile. Only panelButtonsLoad starts visible; the designer height of
        /// 299 is reduced on Load.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SiFileInput));
            this.button1 = new System.Windows.Forms.Button();
            this.labelCaption = new System.Windows.Forms.Label();
            this.labelArquivo = new System.Windows.Forms.Label();
            this.labelInfo = new System.Windows.Forms.Label();
            this.panelButtonsLoad = new System.Windows.Forms.Panel();
            this.siButton2 = new SiButton();
            this.siButton1 = new SiButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pictureBoxIcon = new System.Windows.Forms.PictureBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.panelButtonCancelDownload = new System.Windows.Forms.Panel();
            this.siButtonCancelDownload = new SiButton();
            this.panelButtonsOpen = new System.Windows.Forms.Panel();
            this.siButtonSave = new SiButton();
            this.siButtonAbrir = new SiButton();
            this.siButton3 = new SiButton();
            this.panelCancelEdit = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.siButtonCancelEdit = new SiButton();
            this.panelButtonsLoad.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).BeginInit();
            this.panelButtonCancelDownload.SuspendLayout();
            this.panelButtonsOpen.SuspendLayout();
            this.panelCancelEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(0, 0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // labelCaption
            // 
            this.labelCaption.AutoSize = true;
            this.labelCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelCaption.Location = new System.Drawing.Point(0, 0);
            this.labelCaption.Name = "labelCaption";
            this.labelCaption.Size = new System.Drawing.Size(47, 16);
            this.labelCaption.TabIndex = 1;
            this.labelCaption.Text = "Caption";
            // 
            // labelArquivo
            // 
            this.labelArquivo.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelArquivo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold);
            this.labelArquivo.Location = new System.Drawing.Point(0, 16);
            this.labelArquivo.Name = "labelArquivo";
            this.labelArquivo.Size = new System.Drawing.Size(310, 22);
            this.labelArquivo.TabIndex = 2;
            this.labelArquivo.Text = "Arquivo";
            this.labelArquivo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelInfo
            // 
            this.labelInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
            this.labelInfo.Location = new System.Drawing.Point(47, 38);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(263, 64);
            this.labelInfo.TabIndex = 3;
            this.labelInfo.Text = DefaultText;
            this.labelInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelButtonsLoad
            // 
            this.panelButtonsLoad.Controls.Add(this.siButton2);
            this.panelButtonsLoad.Controls.Add(this.siButton1);
            this.panelButtonsLoad.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtonsLoad.Location = new System.Drawing.Point(0, 107);
            this.panelButtonsLoad.Name = "panelButtonsLoad";
            this.panelButtonsLoad.Size = new System.Drawing.Size(310, 48);
            this.panelButtonsLoad.TabIndex = 5;
            // 
            // siButton2
            // 
            this.siButton2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.siButton2.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(47)))), ((int)(((byte)(108)))));
            this.siButton2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.siButton2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(246)))), ((int)(((byte)(255)))));
            this.siButton2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.siButton2.Location = new System.Drawing.Point(159, 7);
            this.siButton2.Name = "siButton2";
            this.siButton2.Rounded = false;
            this.siButton2.Size = new System.Drawing.Size(90, 34);
            this.siButton2.TabIndex = 4;
            this.siButton2.Text = "URL";
            this.siButton2.UseVisualStyleBackColor = true;
            this.siButton2.Click += new System.EventHandler(this.siButtonURL_Click);
            // 
            // siButton1
            // 
            this.siButton1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.siButton1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(47)))), ((int)(((byte)(108)))));
            this.siButton1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.siButton1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(246)))), ((int)(((byte)(255)))));
            this.siButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.siButton1.Location = new System.Drawing.Point(61, 7);
            this.siButton1.Name = "siButton1";
            this.siButton1.Rounded = false;
            this.siButton1.Size = new System.Drawing.Size(90, 34);
            this.siButton1.TabIndex = 0;
            this.siButton1.Text = "Procurar...";
            this.siButton1.UseVisualStyleBackColor = true;
            this.siButton1.Click += new System.EventHandler(this.siButtonProcurar_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, ".bin");
            this.imageList1.Images.SetKeyName(1, ".ai");
            this.imageList1.Images.SetKeyName(2, ".bmp");
            this.imageList1.Images.SetKeyName(3, ".cdr");
            this.imageList1.Images.SetKeyName(4, ".dll");
            this.imageList1.Images.SetKeyName(5, ".docx");
            this.imageList1.Images.SetKeyName(6, ".eml");
            this.imageList1.Images.SetKeyName(7, ".exe");
            this.imageList1.Images.SetKeyName(8, ".gif");
            this.imageList1.Images.SetKeyName(9, ".html");
            this.imageList1.Images.SetKeyName(10, ".iso");
            this.imageList1.Images.SetKeyName(11, ".jpeg");
            this.imageList1.Images.SetKeyName(12, ".jpg");
            this.imageList1.Images.SetKeyName(13, ".mdb");
            this.imageList1.Images.SetKeyName(14, ".mp4");
            this.imageList1.Images.SetKeyName(15, ".mpeg");
            this.imageList1.Images.SetKeyName(16, ".mpg");
            this.imageList1.Images.SetKeyName(17, ".pdf");
            this.imageList1.Images.SetKeyName(18, ".png");
            this.imageList1.Images.SetKeyName(19, ".pps");
            this.imageList1.Images.SetKeyName(20, ".ps");
            this.imageList1.Images.SetKeyName(21, ".pst");
            this.imageList1.Images.SetKeyName(22, ".rar");
            this.imageList1.Images.SetKeyName(23, ".rtf");
            this.imageList1.Images.SetKeyName(24, ".txt");
            this.imageList1.Images.SetKeyName(25, ".wav");
            this.imageList1.Images.SetKeyName(26, ".wma");
            this.imageList1.Images.SetKeyName(27, ".wmv");
            this.imageList1.Images.SetKeyName(28, ".xlsx");
            this.imageList1.Images.SetKeyName(29, ".zip");
            this.imageList1.Images.SetKeyName(30, ".doc");
            this.imageList1.Images.SetKeyName(31, ".xls");
            // 
            // pictureBoxIcon
            // 
            this.pictureBoxIcon.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBoxIcon.Location = new System.Drawing.Point(0, 38);
            this.pictureBoxIcon.Name = "pictureBoxIcon";
            this.pictureBoxIcon.Size = new System.Drawing.Size(47, 64);
            this.pictureBoxIcon.TabIndex = 6;
            this.pictureBoxIcon.TabStop = false;
            this.pictureBoxIcon.Visible = false;
            // 
            // progressBar1
            // 
            this.progressBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressBar1.Location = new System.Drawing.Point(0, 102);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(310, 5);
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar1.TabIndex = 8;
            this.progressBar1.Visible = false;
            // 
            // panelButtonCancelDownload
            // 
            this.panelButtonCancelDownload.Controls.Add(this.siButtonCancelDownload);
            this.panelButtonCancelDownload.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtonCancelDownload.Location = new System.Drawing.Point(0, 155);
            this.panelButtonCancelDownload.Name = "panelButtonCancelDownload";
            this.panelButtonCancelDownload.Size = new System.Drawing.Size(310, 48);
            this.panelButtonCancelDownload.TabIndex = 9;
            this.panelButtonCancelDownload.Visible = false;
            // 
            // siButtonCancelDownload
            // 
            this.siButtonCancelDownload.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.siButtonCancelDownload.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(47)))), ((int)(((byte)(108)))));
            this.siButtonCancelDownload.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.siButtonCancelDownload.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(246)))), ((int)(((byte)(255)))));
            this.siButtonCancelDownload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.siButtonCancelDownload.Location = new System.Drawing.Point(110, 7);
            this.siButtonCancelDownload.Name = "siButtonCancelDownload";
            this.siButtonCancelDownload.Rounded = false;
            this.siButtonCancelDownload.Size = new System.Drawing.Size(90, 34);
            this.siButtonCancelDownload.TabIndex = 4;
            this.siButtonCancelDownload.Text = "Cancelar";
            this.siButtonCancelDownload.UseVisualStyleBackColor = true;
            this.siButtonCancelDownload.Click += new System.EventHandler(this.siButtonCancelDownload_Click);
            // 
            // panelButtonsOpen
            // 
            this.panelButtonsOpen.Controls.Add(this.siButtonSave);
            this.panelButtonsOpen.Controls.Add(this.siButtonAbrir);
            this.panelButtonsOpen.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtonsOpen.Location = new System.Drawing.Point(0, 203);
            this.panelButtonsOpen.Name = "panelButtonsOpen";
            this.panelButtonsOpen.Size = new System.Drawing.Size(310, 48);
            this.panelButtonsOpen.TabIndex = 10;
            this.panelButtonsOpen.Visible = false;
            // 
            // siButtonSave
            // 
            this.siButtonSave.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.siButtonSave.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(47)))), ((int)(((byte)(108)))));
            this.siButtonSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.siButtonSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(246)))), ((int)(((byte)(255)))));
            this.siButtonSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.siButtonSave.Location = new System.Drawing.Point(159, 7);
            this.siButtonSave.Name = "siButtonSave";
            this.siButtonSave.Rounded = false;
            this.siButtonSave.Size = new System.Drawing.Size(90, 34);
            this.siButtonSave.TabIndex = 4;
            this.siButtonSave.Text = "Salvar";
            this.siButtonSave.UseVisualStyleBackColor = true;
            this.siButtonSave.Click += new System.EventHandler(this.siButtonSave_Click);
            // 
            // siButtonAbrir
            // 
            this.siButtonAbrir.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.siButtonAbrir.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(47)))), ((int)(((byte)(108)))));
            this.siButtonAbrir.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.siButtonAbrir.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(246)))), ((int)(((byte)(255)))));
            this.siButtonAbrir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.siButtonAbrir.Location = new System.Drawing.Point(61, 7);
            this.siButtonAbrir.Name = "siButtonAbrir";
            this.siButtonAbrir.Rounded = false;
            this.siButtonAbrir.Size = new System.Drawing.Size(90, 34);
            this.siButtonAbrir.TabIndex = 0;
            this.siButtonAbrir.Text = "Abrir";
            this.siButtonAbrir.UseVisualStyleBackColor = true;
            this.siButtonAbrir.Click += new System.EventHandler(this.siButtonAbrir_Click);
            // 
            // siButton3
            // 
            this.siButton3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.siButton3.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(47)))), ((int)(((byte)(108)))));
            this.siButton3.FlatAppearance.BorderSize = 0;
            this.siButton3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.siButton3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(246)))), ((int)(((byte)(255)))));
            this.siButton3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.siButton3.Font = new System.Drawing.Font("Consolas", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.siButton3.ForeColor = System.Drawing.Color.Red;
            this.siButton3.Location = new System.Drawing.Point(289, 0);
            this.siButton3.Margin = new System.Windows.Forms.Padding(0);
            this.siButton3.Name = "siButton3";
            this.siButton3.Rounded = false;
            this.siButton3.Size = new System.Drawing.Size(20, 20);
            this.siButton3.TabIndex = 7;
            this.siButton3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.siButton3.UseVisualStyleBackColor = true;
            this.siButton3.Click += new System.EventHandler(this.siButtonLimpar_Click);
            // 
            // panelCancelEdit
            // 
            this.panelCancelEdit.Controls.Add(this.label1);
            this.panelCancelEdit.Controls.Add(this.siButtonCancelEdit);
            this.panelCancelEdit.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCancelEdit.Location = new System.Drawing.Point(0, 251);
            this.panelCancelEdit.Name = "panelCancelEdit";
            this.panelCancelEdit.Size = new System.Drawing.Size(310, 48);
            this.panelCancelEdit.TabIndex = 11;
            this.panelCancelEdit.Visible = false;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(200, 48);
            this.label1.TabIndex = 6;
            this.label1.Text = "Aguardando edição do arquivo";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // siButtonCancelEdit
            // 
            this.siButtonCancelEdit.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.siButtonCancelEdit.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(47)))), ((int)(((byte)(108)))));
            this.siButtonCancelEdit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.siButtonCancelEdit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(246)))), ((int)(((byte)(255)))));
            this.siButtonCancelEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.siButtonCancelEdit.Location = new System.Drawing.Point(206, 7);
            this.siButtonCancelEdit.Name = "siButtonCancelEdit";
            this.siButtonCancelEdit.Rounded = false;
            this.siButtonCancelEdit.Size = new System.Drawing.Size(90, 34);
            this.siButtonCancelEdit.TabIndex = 5;
            this.siButtonCancelEdit.Text = "Cancelar";
            this.siButtonCancelEdit.UseVisualStyleBackColor = true;
            this.siButtonCancelEdit.Click += new System.EventHandler(this.siButtonCancelEdit_Click);
            // 
            // SiFileInput
            // 
            this.AllowDrop = true;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.siButton3);
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.pictureBoxIcon);
            this.Controls.Add(this.labelArquivo);
            this.Controls.Add(this.labelCaption);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.panelButtonsLoad);
            this.Controls.Add(this.panelButtonCancelDownload);
            this.Controls.Add(this.panelButtonsOpen);
            this.Controls.Add(this.panelCancelEdit);
            this.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MinimumSize = new System.Drawing.Size(310, 125);
            this.Name = "SiFileInput";
            this.Size = new System.Drawing.Size(310, 299);
            this.Load += new System.EventHandler(this.SiFileInput_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.SiFileInput_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.SiFileInput_DragEnter);
            this.panelButtonsLoad.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).EndInit();
            this.panelButtonCancelDownload.ResumeLayout(false);
            this.panelButtonsOpen.ResumeLayout(false);
            this.panelCancelEdit.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public string Caption
        {
            get => labelCaption.Text;
            set => labelCaption.Text = value;
        }

        /// <summary>
        /// The shadow is closed whether or not the user picked a file, and disposed by the using
        /// block.
        /// </summary>
        private void siButtonProcurar_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog fileDialog = new OpenFileDialog())
            {
                fileDialog.RestoreDirectory = true;
                fileDialog.Multiselect = false;
                fileDialog.Title = "Selecione um arquivo";
                using (FormShadow shadow = FormShadow.Show(this.ParentForm, 0.5))
                {
                    if (fileDialog.ShowDialog() == DialogResult.OK)
                    {
                        CarregarArquivo(fileDialog.FileName);
                    }
                    shadow.Close();
                }
            }
        }
        /// <summary>
        /// Reads the whole file into memory. Used by browse, drop and the reload after editing. An
        /// existing but empty file reaches SetFile with zero bytes and so clears the control; a
        /// missing path shows an error and clears it.
        /// </summary>
        public void CarregarArquivo(string arquivo)
        {
            FileInfo fileInfo = new FileInfo(arquivo);
            if (fileInfo.Exists)
            {
                SetFile(File.ReadAllBytes(fileInfo.FullName), new FileProperties
                {
                    Extension = fileInfo.Extension,
                    FullName = fileInfo.FullName,
                    Name = fileInfo.Name,
                    Length = fileInfo.Length,
                    LastWriteTime = fileInfo.LastWriteTime
                });
            }
            else
            {
                MessageBox.Show("Arquivo não existe", "Carregar Arquivo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                LimparArquivo();
            }
        }

        /// <summary>
        /// Accepts only non-null, non-empty data and a non-blank name, otherwise clears. properties
        /// must be non-null and its Extension non-null, since both are dereferenced. Icon lookup
        /// lowercases the extension: ".PDF" finds the ".pdf" image, while ".xyz" or "" falls back
        /// to image 0.
        /// </summary>
        public void SetFile(byte[] data, FileProperties properties)
        {
            if (data != null && data.Length > 0 && !string.IsNullOrWhiteSpace(properties.Name))
            {
                FileData = data;
                this.Info = properties;
                labelArquivo.Text = Info.Name;
                labelInfo.Text = "Tamanho: " + Info.Length.ToSizeString();
                labelInfo.Text += "\r\n";
                labelInfo.Text += "Alterado em: " + Info.LastWriteTime.ToString();
                pictureBoxIcon.Image = imageList1.Images.ContainsKey(Info.Extension.ToLower()) ? imageList1.Images[Info.Extension.ToLower()] : imageList1.Images[0];
                pictureBoxIcon.Visible = true;
                panelCancelEdit.Visible = false;
                panelButtonsOpen.Visible = true;
                panelButtonCancelDownload.Visible = false;
                panelButtonsLoad.Visible = false;
            }
            else
            {
                LimparArquivo();
            }
        }
        /// <summary>
        /// Returns to the empty state with a fresh FileProperties rather than null, so Info stays
        /// usable.
        /// </summary>
        public void LimparArquivo()
        {
            Info = new FileProperties();
            FileData = null;
            labelArquivo.Text = "Arquivo";
            labelInfo.Text = DefaultText;
            pictureBoxIcon.Visible = false;
            panelCancelEdit.Visible = false;
            panelButtonsOpen.Visible = false;
            panelButtonCancelDownload.Visible = false;
            panelButtonsLoad.Visible = true;
        }

        private void siButtonLimpar_Click(object sender, EventArgs e)
        {
            LimparArquivo();
        }

        /// <summary>
        /// The name is the last URL path segment and the extension starts at its last dot: for a
        /// path ending "docs/report.PDF", the name is "report.PDF" and ext is ".pdf". A segment
        /// with no dot gives ext "", which later selects the fallback icon.
        /// </summary>
        private void siButtonURL_Click(object sender, EventArgs e)
        {
            using (FormInput form = new FormInput("URL", "Informe a URL do arquivo", TextType.Url))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        Uri url = new Uri(form.Input);
                        cancelDownload = false;
                        progressBar1.Visible = true;
                        using (var client = new WebClient())
                        {
                            var name = url.Segments[url.Segments.Length - 1];
                            var ext = name.Contains(".") ? name.Substring(name.LastIndexOf('.')) : "";
                            ext = ext.ToLower();
                            progressBar1.Value = 0;
                            progressBar1.Style = ProgressBarStyle.Continuous;
                            labelArquivo.Text = name;
                            panelCancelEdit.Visible = false;
                            panelButtonsOpen.Visible = false;
                            panelButtonsLoad.Visible = false;
                            panelButtonCancelDownload.Visible = true;
                            // On success the metadata comes from the download itself: Length is
                            // the byte count and LastWriteTime is the moment of completion. The
                            // flag and progress bar are reset after all three outcomes.
                            client.DownloadDataCompleted += (ss, ee) =>
                            {
                                if (ee.Cancelled)
                                {
                                    MessageBox.Show("Download cancelado pelo usuário.", "Cancelado", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    LimparArquivo();
                                }
                                else if (ee.Error != null)
                                {
                                    MessageBox.Show("Erro ao efetuar o download: " + ee.Error, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    LimparArquivo();
                                }
                                else
                                {
                                    SetFile(ee.Result, new FileProperties()
                                    {
                                        Name = name,
                                        FullName = url.AbsoluteUri,
                                        Length = ee.Result.Length,
                                        LastWriteTime = DateTime.Now,
                                        Extension = ext
                                    });
                                }
                                cancelDownload = false;
                                progressBar1.Visible = false;
                            };
                            // Cancellation is requested from inside this handler, so a download
                            // that reports no further progress is not cancelled.
                            client.DownloadProgressChanged += (ss, ee) =>
                            {
                                if (cancelDownload)
                                    client.CancelAsync();
                                labelInfo.Text = "Baixando Arquivo..." + ee.ProgressPercentage + "%";
                                progressBar1.Value = ee.ProgressPercentage;
                            };
                            client.DownloadDataAsync(url);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Covers failures before the transfer starts, such as an invalid URI;
                        // errors during the transfer arrive through ee.Error in the completed
                        // handler instead.
                        MessageBox.Show("Erro ao efetuar o download: " + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }
            }
        }

        private void siButtonCancelDownload_Click(object sender, EventArgs e)
        {
            cancelDownload = true;
        }

        /// <summary>
        /// Suggests the stored name and builds the filter from the extension, e.g. ".pdf" gives
        /// "(*.pdf)|*.pdf"; with no extension no filter is set.
        /// </summary>
        private void siButtonSave_Click(object sender, EventArgs e)
        {
            try
            {
                using (SaveFileDialog saveDialog = new SaveFileDialog())
                {
                    saveDialog.SupportMultiDottedExtensions = false;
                    saveDialog.AddExtension = true;
                    saveDialog.FileName = Info.Name;
                    saveDialog.DefaultExt = Info.Extension;
                    if (!string.IsNullOrEmpty(Info.Extension))
                    {
                        saveDialog.Filter = "(*" + Info.Extension + ")|*" + Info.Extension;
                    }
                    saveDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                    if (saveDialog.ShowDialog() == DialogResult.OK)
                    {
                        File.WriteAllBytes(saveDialog.FileName, FileData);
                        MessageBox.Show("Arquivo salvo com sucesso.", "Salvar Arquivo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro ao Salvar o arquivo: " + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Writes the bytes to a new GUID-named folder, starts the file through Process, waits on a
        /// task for it to exit, then reloads the temp file to pick up edits. Path.GetFileName keeps
        /// only the final name part of Info.Name.
        /// </summary>
        private async void siButtonAbrir_Click(object sender, EventArgs e)
        {
            //pasta própria, para não sobrescrever nem apagar um arquivo de mesmo nome nos dados do aplicativo
            string pastaTemp = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Guid.NewGuid().ToString("N"));
            FileInfo fileTemp = new FileInfo(Path.Combine(pastaTemp, Path.GetFileName(Info.Name)));
            try
            {
                fileTemp.Directory.Create();
                File.WriteAllBytes(fileTemp.FullName, FileData);
                processEdit = new Process();
                processEdit.StartInfo = new ProcessStartInfo(fileTemp.FullName);
                progressBar1.Visible = true;
                progressBar1.Style = ProgressBarStyle.Marquee;
                if (tokenEdit != null && !tokenEdit.IsCancellationRequested)
                {
                    tokenEdit.Cancel();
                }
                tokenEdit = new CancellationTokenSource();
                panelButtonsOpen.Visible = false;
                panelCancelEdit.Visible = true;
                await Task.Factory.StartNew(() =>
                {
                    processEdit.Start();
                    processEdit.WaitForExit();
                }, tokenEdit.Token);
                // Reloading goes through CarregarArquivo, so Info.FullName becomes the temp path;
                // an emptied file clears the control, and a deleted one shows an error and clears
                // it.
                if (!tokenEdit.IsCancellationRequested)
                    CarregarArquivo(fileTemp.FullName);

            }
            catch (TaskCanceledException) { }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                panelCancelEdit.Visible = false;
                //o arquivo editado pode ter sido esvaziado ou removido, e o controle limpo ao recarregar
                panelButtonsOpen.Visible = FileData != null;
                panelButtonCancelDownload.Visible = false;
                panelButtonsLoad.Visible = FileData == null;
                progressBar1.Visible = false;
                processEdit?.Dispose();
                // Directory.Delete without recursion removes the folder only when it is empty; any
                // failure is ignored so the finally block completes.
                try
                {
                    fileTemp.Delete();
                    fileTemp.Directory.Delete();
                }
                catch { }
            }
        }

        /// <summary>
        /// Only file-drop data gets a Copy effect; anything else keeps the default effect and the
        /// drop is refused.
        /// </summary>
        private void SiFileInput_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// Only the first dropped path is loaded; a dropped folder fails the FileInfo existence
        /// check and clears the control.
        /// </summary>
        private void SiFileInput_DragDrop(object sender, DragEventArgs e)
        {
            string[] MyFiles = (string[])e.Data.GetData(DataFormats.FileDrop);
            if (MyFiles.Length > 0)
            {
                CarregarArquivo(MyFiles[0]);
            }
        }

        /// <summary>
        /// The token is cancelled before the kill so that, when WaitForExit returns, the open
        /// handler sees the cancellation and skips reloading. Errors from Kill, such as the process
        /// ending between the check and the kill, are ignored.
        /// </summary>
        private void siButtonCancelEdit_Click(object sender, EventArgs e)
        {
            if (tokenEdit != null)
                if (!tokenEdit.IsCancellationRequested)
                    tokenEdit.Cancel();
            if (processEdit != null)
                if (!processEdit.HasExited)
                {
                    try
                    {
                        processEdit.Kill();
                    }
                    catch { }
                }
        }

        /// <summary>
        /// Collapses the control to 125, the height of MinimumSize.
        /// </summary>
        private void SiFileInput_Load(object sender, EventArgs e)
        {
            this.Height = 125;
        }
    }
    /// <summary>
    /// The line format is LastWriteTime;Length;Name;FullName;Extension, written by ToString and
    /// read by the constructor in the same order.
    /// </summary>
    public class FileProperties
    {
        public DateTime LastWriteTime { get; set; }
        public long Length { get; set; }
        public string Name { get; set; }
        public string FullName { get; set; }

        public string Extension { get; set; }

        /// <summary>
        /// A null or blank line leaves every property at its default. A round trip holds only when
        /// no field contains a semicolon and the date parses under the same culture used to write
        /// it; fewer than five fields throws. For example, a line whose second to fifth fields are
        /// "2048;a.pdf;C:\a.pdf;.pdf" gives Length 2048 and Name "a.pdf".
        /// </summary>
        public FileProperties(string line = null)
        {
            if (line != null && !string.IsNullOrWhiteSpace(line))
            {
                string[] data = line.Split(';');
                LastWriteTime = DateTime.Parse(data[0]);
                Length = long.Parse(data[1]);
                Name = data[2];
                FullName = data[3];
                Extension = data[4];
            }
        }
        public override string ToString()
        {
            return LastWriteTime.ToString() + ";" +
                Length.ToString() + ";" +
                Name + ";" +
                FullName + ";" + Extension;
        }
    }
}
