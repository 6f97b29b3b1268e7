namespace QuameRa.Forms.Base.Controles
{
    partial class SiPictureBox
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelBotoes = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonPesquisar = new System.Windows.Forms.Button();
            this.buttonColar = new System.Windows.Forms.Button();
            this.buttonEditar = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.buttonDel = new System.Windows.Forms.Button();
            this.labelCaption = new System.Windows.Forms.Label();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.abrirToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.colarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.limparImagemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.labelEditando = new System.Windows.Forms.Label();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.panelBotoes.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // panelBotoes
            // 
            this.panelBotoes.Controls.Add(this.buttonPesquisar);
            this.panelBotoes.Controls.Add(this.buttonColar);
            this.panelBotoes.Controls.Add(this.buttonEditar);
            this.panelBotoes.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelBotoes.Location = new System.Drawing.Point(0, 13);
            this.panelBotoes.Name = "panelBotoes";
            this.panelBotoes.Size = new System.Drawing.Size(24, 121);
            this.panelBotoes.TabIndex = 0;
            // 
            // buttonPesquisar
            // 
            this.buttonPesquisar.FlatAppearance.BorderSize = 0;
            this.buttonPesquisar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPesquisar.Image = global::WooManager.Properties.Resources.folder_yellow;
            this.buttonPesquisar.Location = new System.Drawing.Point(3, 3);
            this.buttonPesquisar.Name = "buttonPesquisar";
            this.buttonPesquisar.Size = new System.Drawing.Size(18, 18);
            this.buttonPesquisar.TabIndex = 0;
            this.toolTip1.SetToolTip(this.buttonPesquisar, "Abrir imagem do arquivo");
            this.buttonPesquisar.UseVisualStyleBackColor = true;
            this.buttonPesquisar.Click += new System.EventHandler(this.buttonPesquisar_Click);
            // 
            // buttonColar
            // 
            this.buttonColar.FlatAppearance.BorderSize = 0;
            this.buttonColar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonColar.Image = global::WooManager.Properties.Resources.edit_paste;
            this.buttonColar.Location = new System.Drawing.Point(3, 27);
            this.buttonColar.Name = "buttonColar";
            this.buttonColar.Size = new System.Drawing.Size(18, 18);
            this.buttonColar.TabIndex = 1;
            this.toolTip1.SetToolTip(this.buttonColar, "Colar da área de transferência");
            this.buttonColar.UseVisualStyleBackColor = true;
            this.buttonColar.Click += new System.EventHandler(this.buttonColar_Click);
            // 
            // buttonEditar
            // 
            this.buttonEditar.FlatAppearance.BorderSize = 0;
            this.buttonEditar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonEditar.Image = global::WooManager.Properties.Resources.document_edit;
            this.buttonEditar.Location = new System.Drawing.Point(3, 51);
            this.buttonEditar.Name = "buttonEditar";
            this.buttonEditar.Size = new System.Drawing.Size(18, 18);
            this.buttonEditar.TabIndex = 2;
            this.toolTip1.SetToolTip(this.buttonEditar, "Editar Imagem");
            this.buttonEditar.UseVisualStyleBackColor = true;
            this.buttonEditar.Click += new System.EventHandler(this.buttonEditar_Click);
            // 
            // buttonDel
            // 
            this.buttonDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDel.BackColor = System.Drawing.Color.Transparent;
            this.buttonDel.FlatAppearance.BorderSize = 0;
            this.buttonDel.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.buttonDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDel.Image = global::WooManager.Properties.Resources.edit_delete;
            this.buttonDel.Location = new System.Drawing.Point(140, 1);
            this.buttonDel.Name = "buttonDel";
            this.buttonDel.Size = new System.Drawing.Size(19, 15);
            this.buttonDel.TabIndex = 3;
            this.toolTip1.SetToolTip(this.buttonDel, "Apagar Imagem");
            this.buttonDel.UseVisualStyleBackColor = false;
            this.buttonDel.Click += new System.EventHandler(this.buttonDel_Click);
            // 
            // labelCaption
            // 
            this.labelCaption.AutoSize = true;
            this.labelCaption.ContextMenuStrip = this.contextMenuStrip1;
            this.labelCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelCaption.Location = new System.Drawing.Point(0, 0);
            this.labelCaption.Name = "labelCaption";
            this.labelCaption.Size = new System.Drawing.Size(43, 13);
            this.labelCaption.TabIndex = 2;
            this.labelCaption.Text = "Caption";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.abrirToolStripMenuItem,
            this.colarToolStripMenuItem,
            this.editarToolStripMenuItem,
            this.limparImagemToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(181, 114);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // abrirToolStripMenuItem
            // 
            this.abrirToolStripMenuItem.Image = global::WooManager.Properties.Resources.folder_yellow;
            this.abrirToolStripMenuItem.Name = "abrirToolStripMenuItem";
            this.abrirToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.abrirToolStripMenuItem.Text = "Abrir...";
            this.abrirToolStripMenuItem.Click += new System.EventHandler(this.buttonPesquisar_Click);
            // 
            // colarToolStripMenuItem
            // 
            this.colarToolStripMenuItem.Image = global::WooManager.Properties.Resources.edit_paste;
            this.colarToolStripMenuItem.Name = "colarToolStripMenuItem";
            this.colarToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.colarToolStripMenuItem.Text = "Colar";
            this.colarToolStripMenuItem.Click += new System.EventHandler(this.buttonColar_Click);
            // 
            // editarToolStripMenuItem
            // 
            this.editarToolStripMenuItem.Image = global::WooManager.Properties.Resources.document_edit;
            this.editarToolStripMenuItem.Name = "editarToolStripMenuItem";
            this.editarToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.editarToolStripMenuItem.Text = "Editar...";
            this.editarToolStripMenuItem.Click += new System.EventHandler(this.buttonEditar_Click);
            // 
            // limparImagemToolStripMenuItem
            // 
            this.limparImagemToolStripMenuItem.Image = global::WooManager.Properties.Resources.edit_delete;
            this.limparImagemToolStripMenuItem.Name = "limparImagemToolStripMenuItem";
            this.limparImagemToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.limparImagemToolStripMenuItem.Text = "Limpar Imagem";
            this.limparImagemToolStripMenuItem.Click += new System.EventHandler(this.buttonDel_Click);
            // 
            // labelEditando
            // 
            this.labelEditando.BackColor = System.Drawing.Color.SkyBlue;
            this.labelEditando.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelEditando.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelEditando.Location = new System.Drawing.Point(24, 13);
            this.labelEditando.Name = "labelEditando";
            this.labelEditando.Size = new System.Drawing.Size(134, 121);
            this.labelEditando.TabIndex = 4;
            this.labelEditando.Text = "AGUARDANDO EDIÇÃO DA IMAGEM";
            this.labelEditando.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelEditando.Visible = false;
            // 
            // pictureBox
            // 
            this.pictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox.Location = new System.Drawing.Point(24, 13);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(134, 121);
            this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox.TabIndex = 1;
            this.pictureBox.TabStop = false;
            // 
            // SiPictureBox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.buttonDel);
            this.Controls.Add(this.labelEditando);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.panelBotoes);
            this.Controls.Add(this.labelCaption);
            this.Name = "SiPictureBox";
            this.Size = new System.Drawing.Size(158, 134);
            this.panelBotoes.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.PictureBox pictureBox;
        public System.Windows.Forms.FlowLayoutPanel panelBotoes;
        public System.Windows.Forms.Button buttonPesquisar;
        public System.Windows.Forms.Button buttonColar;
        private System.Windows.Forms.ToolTip toolTip1;
        public System.Windows.Forms.Label labelCaption;
        public System.Windows.Forms.Button buttonDel;
        public System.Windows.Forms.Button buttonEditar;
        private System.Windows.Forms.Label labelEditando;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem abrirToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem colarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem limparImagemToolStripMenuItem;
    }
}
