using System.Windows.Forms;

namespace WooManager.Produtos
{
    partial class FormListaProdutos
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            siDataGridView1 = new QuameRa.Forms.Base.Controles.SiDataGridView();
            ColumnImage = new System.Windows.Forms.DataGridViewImageColumn();
            ColumnId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColumnSKU = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColumnNome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColumnType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColumnPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColumnStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColumnStock = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColumnCategory = new System.Windows.Forms.DataGridViewTextBoxColumn();
            panel1 = new System.Windows.Forms.Panel();
            circularProgressBar1 = new CircularProgressBar.CircularProgressBar();
            siRadioButtonId = new QuameRa.Forms.Base.Controles.SiRadioButton();
            siRadioButtonSKU = new QuameRa.Forms.Base.Controles.SiRadioButton();
            siRadioButtonFiltroNome = new QuameRa.Forms.Base.Controles.SiRadioButton();
            siButton1 = new QuameRa.Forms.Base.Controles.SiButton();
            siButtonRefresh = new QuameRa.Forms.Base.Controles.SiButton();
            siTextBox1 = new QuameRa.Forms.Base.Controles.SiTextBox();
            siNumericUpDownPage = new QuameRa.Forms.Base.Controles.SiNumericUpDown();
            siComboBoxStatus = new QuameRa.Forms.Base.Controles.SiComboBox();
            bindingSource1 = new System.Windows.Forms.BindingSource(components);
            panel2 = new System.Windows.Forms.Panel();
            labelStatus = new System.Windows.Forms.Label();
            timerFilter = new System.Windows.Forms.Timer(components);
            ((System.ComponentModel.ISupportInitialize)siDataGridView1).BeginInit();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)siNumericUpDownPage).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bindingSource1).BeginInit();
            panel2.SuspendLayout();
            SuspendLayout();
            // 
            // siDataGridView1
            // 
            siDataGridView1.AllowUserToAddRows = false;
            siDataGridView1.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            siDataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            siDataGridView1.BackgroundColor = System.Drawing.Color.White;
            siDataGridView1.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            siDataGridView1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 10F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            siDataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            siDataGridView1.ColumnHeadersHeight = 32;
            siDataGridView1.Columns.AddRange(new DataGridViewColumn[] { ColumnImage, ColumnId, ColumnSKU, ColumnNome, ColumnType, ColumnPrice, ColumnStatus, ColumnStock, ColumnCategory });
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 10F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(34, 34, 34);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(0, 115, 170);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            siDataGridView1.DefaultCellStyle = dataGridViewCellStyle3;
            siDataGridView1.Description = "siDataGridView1";
            siDataGridView1.Dock = DockStyle.Fill;
            siDataGridView1.EnableHeadersVisualStyles = false;
            siDataGridView1.GridColor = System.Drawing.Color.FromArgb(0, 47, 108);
            siDataGridView1.Location = new System.Drawing.Point(0, 102);
            siDataGridView1.MultiSelect = false;
            siDataGridView1.Name = "siDataGridView1";
            siDataGridView1.Obrigatorio = false;
            siDataGridView1.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Segoe UI", 10F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(214, 238, 255);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            siDataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            siDataGridView1.RowHeadersVisible = false;
            siDataGridView1.RowHeadersWidth = 26;
            siDataGridView1.RowTemplate.Height = 38;
            siDataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            siDataGridView1.Size = new System.Drawing.Size(656, 319);
            siDataGridView1.TabEnter = false;
            siDataGridView1.TabIndex = 0;
            siDataGridView1.CellMouseDoubleClick += siDataGridView1_CellMouseDoubleClick;
            siDataGridView1.DataError += siDataGridView1_DataError;
            // 
            // ColumnImage
            // 
            ColumnImage.DataPropertyName = "Imagem";
            ColumnImage.HeaderText = "";
            ColumnImage.ImageLayout = DataGridViewImageCellLayout.Zoom;
            ColumnImage.Name = "ColumnImage";
            ColumnImage.ReadOnly = true;
            ColumnImage.Resizable = DataGridViewTriState.True;
            ColumnImage.SortMode = DataGridViewColumnSortMode.Automatic;
            ColumnImage.Width = 48;
            // 
            // ColumnId
            // 
            ColumnId.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            ColumnId.DataPropertyName = "Id";
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ColumnId.DefaultCellStyle = dataGridViewCellStyle5;
            ColumnId.HeaderText = "ID";
            ColumnId.Name = "ColumnId";
            ColumnId.ReadOnly = true;
            ColumnId.Width = 46;
            // 
            // ColumnSKU
            // 
            ColumnSKU.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            ColumnSKU.DataPropertyName = "Sku";
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ColumnSKU.DefaultCellStyle = dataGridViewCellStyle6;
            ColumnSKU.HeaderText = "SKU";
            ColumnSKU.Name = "ColumnSKU";
            ColumnSKU.ReadOnly = true;
            ColumnSKU.Width = 57;
            // 
            // ColumnNome
            // 
            ColumnNome.DataPropertyName = "Name";
            dataGridViewCellStyle7.WrapMode = DataGridViewTriState.True;
            ColumnNome.DefaultCellStyle = dataGridViewCellStyle7;
            ColumnNome.HeaderText = "Nome";
            ColumnNome.Name = "ColumnNome";
            ColumnNome.ReadOnly = true;
            ColumnNome.Width = 300;
            // 
            // ColumnType
            // 
            ColumnType.DataPropertyName = "Type";
            ColumnType.HeaderText = "Tipo";
            ColumnType.Name = "ColumnType";
            ColumnType.ReadOnly = true;
            // 
            // ColumnPrice
            // 
            ColumnPrice.DataPropertyName = "price";
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "C2";
            dataGridViewCellStyle8.NullValue = null;
            ColumnPrice.DefaultCellStyle = dataGridViewCellStyle8;
            ColumnPrice.HeaderText = "Preço";
            ColumnPrice.Name = "ColumnPrice";
            ColumnPrice.ReadOnly = true;
            // 
            // ColumnStatus
            // 
            ColumnStatus.DataPropertyName = "Status";
            ColumnStatus.HeaderText = "Status";
            ColumnStatus.Name = "ColumnStatus";
            ColumnStatus.ReadOnly = true;
            // 
            // ColumnStock
            // 
            ColumnStock.DataPropertyName = "StockStatus";
            ColumnStock.HeaderText = "Estoque";
            ColumnStock.Name = "ColumnStock";
            ColumnStock.ReadOnly = true;
            // 
            // ColumnCategory
            // 
            ColumnCategory.DataPropertyName = "Categories";
            ColumnCategory.HeaderText = "Categorias";
            ColumnCategory.Name = "ColumnCategory";
            ColumnCategory.ReadOnly = true;
            // 
            // panel1
            // 
            panel1.Controls.Add(siRadioButtonId);
            panel1.Controls.Add(siRadioButtonSKU);
            panel1.Controls.Add(siRadioButtonFiltroNome);
            panel1.Controls.Add(siButton1);
            panel1.Controls.Add(siButtonRefresh);
            panel1.Controls.Add(siTextBox1);
            panel1.Controls.Add(siComboBoxStatus);
            panel1.Controls.Add(siNumericUpDownPage);
            panel1.Dock = DockStyle.Top;
            panel1.Font = new System.Drawing.Font("Segoe UI", 8F);
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(656, 102);
            panel1.TabIndex = 28;
            // 
            // circularProgressBar1
            // 
            circularProgressBar1.Anchor = AnchorStyles.Top;
            circularProgressBar1.AnimationFunction = WinFormAnimation.KnownAnimationFunctions.Liner;
            circularProgressBar1.AnimationSpeed = 500;
            circularProgressBar1.BackColor = System.Drawing.Color.Transparent;
            circularProgressBar1.Font = new System.Drawing.Font("Segoe UI Light", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            circularProgressBar1.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            circularProgressBar1.InnerColor = System.Drawing.Color.Empty;
            circularProgressBar1.InnerMargin = 2;
            circularProgressBar1.InnerWidth = -1;
            circularProgressBar1.Location = new System.Drawing.Point(285, 182);
            circularProgressBar1.MarqueeAnimationSpeed = 2000;
            circularProgressBar1.Name = "circularProgressBar1";
            circularProgressBar1.OuterColor = System.Drawing.Color.Silver;
            circularProgressBar1.OuterMargin = -15;
            circularProgressBar1.OuterWidth = 15;
            circularProgressBar1.ProgressColor = System.Drawing.Color.FromArgb(0, 115, 170);
            circularProgressBar1.ProgressWidth = 5;
            circularProgressBar1.SecondaryFont = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            circularProgressBar1.Size = new System.Drawing.Size(86, 86);
            circularProgressBar1.StartAngle = 90;
            circularProgressBar1.Style = ProgressBarStyle.Marquee;
            circularProgressBar1.SubscriptColor = System.Drawing.Color.FromArgb(51, 51, 51);
            circularProgressBar1.SubscriptMargin = new System.Windows.Forms.Padding(0);
            circularProgressBar1.SubscriptText = "";
            circularProgressBar1.SuperscriptColor = System.Drawing.Color.Teal;
            circularProgressBar1.SuperscriptMargin = new System.Windows.Forms.Padding(0);
            circularProgressBar1.SuperscriptText = "";
            circularProgressBar1.TabIndex = 27;
            circularProgressBar1.TextMargin = new System.Windows.Forms.Padding(0);
            circularProgressBar1.Value = 68;
            circularProgressBar1.Visible = false;
            // 
            // siRadioButtonId
            // 
            siRadioButtonId.AutoSize = true;
            siRadioButtonId.Description = null;
            siRadioButtonId.Location = new System.Drawing.Point(124, 49);
            siRadioButtonId.Name = "siRadioButtonId";
            siRadioButtonId.Obrigatorio = false;
            siRadioButtonId.Size = new System.Drawing.Size(36, 17);
            siRadioButtonId.TabEnter = false;
            siRadioButtonId.TabIndex = 50;
            siRadioButtonId.Text = "ID";
            siRadioButtonId.UseVisualStyleBackColor = true;
            siRadioButtonId.CheckedChanged += siRadioButtonId_CheckedChanged;
            // 
            // siRadioButtonSKU
            // 
            siRadioButtonSKU.AutoSize = true;
            siRadioButtonSKU.Description = null;
            siRadioButtonSKU.Location = new System.Drawing.Point(73, 49);
            siRadioButtonSKU.Name = "siRadioButtonSKU";
            siRadioButtonSKU.Obrigatorio = false;
            siRadioButtonSKU.Size = new System.Drawing.Size(45, 17);
            siRadioButtonSKU.TabEnter = false;
            siRadioButtonSKU.TabIndex = 49;
            siRadioButtonSKU.Text = "SKU";
            siRadioButtonSKU.UseVisualStyleBackColor = true;
            siRadioButtonSKU.CheckedChanged += siRadioButtonSKU_CheckedChanged;
            // 
            // siRadioButtonFiltroNome
            // 
            siRadioButtonFiltroNome.AutoSize = true;
            siRadioButtonFiltroNome.Checked = true;
            siRadioButtonFiltroNome.Description = null;
            siRadioButtonFiltroNome.Location = new System.Drawing.Point(12, 49);
            siRadioButtonFiltroNome.Name = "siRadioButtonFiltroNome";
            siRadioButtonFiltroNome.Obrigatorio = false;
            siRadioButtonFiltroNome.Size = new System.Drawing.Size(55, 17);
            siRadioButtonFiltroNome.TabEnter = false;
            siRadioButtonFiltroNome.TabIndex = 48;
            siRadioButtonFiltroNome.TabStop = true;
            siRadioButtonFiltroNome.Text = "Nome";
            siRadioButtonFiltroNome.UseVisualStyleBackColor = true;
            siRadioButtonFiltroNome.CheckedChanged += siRadioButtonFiltroNome_CheckedChanged;
            // 
            // siButton1
            // 
            siButton1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            siButton1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 115, 170);
            siButton1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 160, 210);
            siButton1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(232, 246, 255);
            siButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            siButton1.Location = new System.Drawing.Point(517, 11);
            siButton1.Name = "siButton1";
            siButton1.Rounded = false;
            siButton1.Size = new System.Drawing.Size(127, 38);
            siButton1.TabIndex = 39;
            siButton1.Text = "Novo Produto";
            siButton1.UseVisualStyleBackColor = true;
            siButton1.Click += siButton1_Click;
            // 
            // siButtonRefresh
            // 
            siButtonRefresh.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            siButtonRefresh.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 115, 170);
            siButtonRefresh.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 160, 210);
            siButtonRefresh.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(232, 246, 255);
            siButtonRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            siButtonRefresh.Location = new System.Drawing.Point(517, 55);
            siButtonRefresh.Name = "siButtonRefresh";
            siButtonRefresh.Rounded = false;
            siButtonRefresh.Size = new System.Drawing.Size(127, 38);
            siButtonRefresh.TabIndex = 30;
            siButtonRefresh.Text = "Atualizar";
            siButtonRefresh.UseVisualStyleBackColor = true;
            siButtonRefresh.Click += button1_Click;
            // 
            // siTextBox1
            // 
            siTextBox1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            siTextBox1.BackColor = System.Drawing.Color.White;
            siTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            siTextBox1.Caption = "";
            siTextBox1.CharType = Enums.TextType.None;
            siTextBox1.Description = "siTextBox1";
            siTextBox1.FontCaption = new System.Drawing.Font("Segoe UI", 8F);
            siTextBox1.Location = new System.Drawing.Point(12, 71);
            siTextBox1.Name = "siTextBox1";
            siTextBox1.Obrigatorio = false;
            siTextBox1.PlaceHolder = "Product Name / SKU / Id";
            siTextBox1.Size = new System.Drawing.Size(281, 22);
            siTextBox1.TabEnter = true;
            siTextBox1.TabIndex = 28;
            siTextBox1.TextChanged += siTextBox1_TextChanged;
            // 
            // siNumericUpDownPage
            // 
            siNumericUpDownPage.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            siNumericUpDownPage.BackColor = System.Drawing.Color.White;
            siNumericUpDownPage.Caption = "Página";
            siNumericUpDownPage.Description = "siNumericUpDownPage";
            siNumericUpDownPage.FontCaption = new System.Drawing.Font("Segoe UI", 8F);
            siNumericUpDownPage.Location = new System.Drawing.Point(299, 71);
            siNumericUpDownPage.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            siNumericUpDownPage.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            siNumericUpDownPage.Name = "siNumericUpDownPage";
            siNumericUpDownPage.Obrigatorio = false;
            siNumericUpDownPage.PlaceHolder = null;
            siNumericUpDownPage.Size = new System.Drawing.Size(73, 22);
            siNumericUpDownPage.TabEnter = true;
            siNumericUpDownPage.TabIndex = 53;
            siNumericUpDownPage.Value = new decimal(new int[] { 1, 0, 0, 0 });
            siNumericUpDownPage.ValueChanged += siNumericUpDownPage_ValueChanged;
            // 
            // siComboBoxStatus
            // 
            siComboBoxStatus.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            siComboBoxStatus.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            siComboBoxStatus.AutoCompleteSource = AutoCompleteSource.ListItems;
            siComboBoxStatus.Caption = "Status";
            siComboBoxStatus.Description = "Tipo de produto";
            siComboBoxStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            siComboBoxStatus.Font = new System.Drawing.Font("Segoe UI", 9F);
            siComboBoxStatus.FontCaption = new System.Drawing.Font("Segoe UI", 8F);
            siComboBoxStatus.FormattingEnabled = true;
            siComboBoxStatus.ItemHeight = 15;
            siComboBoxStatus.Items.AddRange(new object[] { "Todos" });
            siComboBoxStatus.Location = new System.Drawing.Point(378, 71);
            siComboBoxStatus.Name = "siComboBoxStatus";
            siComboBoxStatus.Obrigatorio = false;
            siComboBoxStatus.Size = new System.Drawing.Size(133, 23);
            siComboBoxStatus.TabEnter = true;
            siComboBoxStatus.TabIndex = 45;
            siComboBoxStatus.SelectedIndexChanged += siComboBoxStatus_SelectedIndexChanged;
            // 
            // panel2
            // 
            panel2.Controls.Add(labelStatus);
            panel2.Dock = DockStyle.Bottom;
            panel2.Location = new System.Drawing.Point(0, 421);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(656, 29);
            panel2.TabIndex = 29;
            // 
            // labelStatus
            // 
            labelStatus.Dock = DockStyle.Fill;
            labelStatus.Location = new System.Drawing.Point(0, 0);
            labelStatus.Name = "labelStatus";
            labelStatus.Size = new System.Drawing.Size(656, 29);
            labelStatus.TabIndex = 0;
            labelStatus.Text = "Status";
            // 
            // timerFilter
            // 
            timerFilter.Interval = 300;
            timerFilter.Tick += timerFilter_Tick;
            // 
            // FormListaProdutos
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(656, 450);
            Controls.Add(circularProgressBar1);
            Controls.Add(siDataGridView1);
            Controls.Add(panel1);
            Controls.Add(panel2);
            Name = "FormListaProdutos";
            Text = Properties.Settings.Default.FormProdutosText;
            FormClosed += FormListaProdutos_FormClosed;
            Load += FormListaProdutos_Load;
            ((System.ComponentModel.ISupportInitialize)siDataGridView1).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)siNumericUpDownPage).EndInit();
            ((System.ComponentModel.ISupportInitialize)bindingSource1).EndInit();
            panel2.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
        private QuameRa.Forms.Base.Controles.SiDataGridView siDataGridView1;
        private System.Windows.Forms.Panel panel1;
        private QuameRa.Forms.Base.Controles.SiButton siButtonRefresh;
        private CircularProgressBar.CircularProgressBar circularProgressBar1;
        private System.Windows.Forms.BindingSource bindingSource1;
        private QuameRa.Forms.Base.Controles.SiTextBox siTextBox1;
        private System.Windows.Forms.Panel panel2;
        private QuameRa.Forms.Base.Controles.SiButton siButton1;
        private System.Windows.Forms.Label labelStatus;
        private QuameRa.Forms.Base.Controles.SiComboBox siComboBoxStatus;
        private System.Windows.Forms.Timer timerFilter;
        private System.Windows.Forms.DataGridViewImageColumn ColumnImage;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnId;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnSKU;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnNome;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnType;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnStock;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCategory;
        private QuameRa.Forms.Base.Controles.SiRadioButton siRadioButtonId;
        private QuameRa.Forms.Base.Controles.SiRadioButton siRadioButtonSKU;
        private QuameRa.Forms.Base.Controles.SiRadioButton siRadioButtonFiltroNome;
        private QuameRa.Forms.Base.Controles.SiNumericUpDown siNumericUpDownPage;
    }
}
