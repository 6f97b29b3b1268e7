/*
 * Shows a WooCommerce product list in a grid bound to a view model, with filters for text, status,
 * page and search field. Every filter change restarts a 300 ms timer, so a burst of edits runs
 * only one query, after the last edit. On each tick the timer stops itself and SelectProdutos
 * copies the control values into the model, awaits its query and rebinds the grid. Double-clicking
 * a row or pressing the new-product button opens the registration form in the main window.
 */
using Microsoft.Win32;
using QuameRa.Forms.Base;
using System;
using System.Windows.Forms;
using WooCommerceNET;
using WooManager.ViewModel;

namespace WooManager.Produtos
{
    public partial class FormListaProdutos : FormBaseTab
    {
        private readonly ListaProdutosViewModel model = new ListaProdutosViewModel();

        public FormListaProdutos()
        {
            InitializeComponent();

            this.AllowMultipleForms = false;

            // Only the designer columns appear, each filled from its DataPropertyName on the bound
            // items.
            this.siDataGridView1.AutoGenerateColumns = false;
            this.bindingSource1.DataSource = model.Produtos;
            this.siDataGridView1.DataSource = bindingSource1;

            // When the model reports a downloaded image, column 0 (the image column) is repainted
            // to show it, and any exception from the repaint is ignored.
            model.ImageDownloaded += (object ss, ImageEventArgs ee) =>
            {
                try
                {
                    this.siDataGridView1.InvalidateColumn(0);
                }
                catch { }
            };
            siComboBoxStatus.Items.AddRange(ProdutoViewModel.productStatus);
            siComboBoxStatus.SelectedItem = "Todos";
        }
        private void FormListaProdutos_Load(object sender, EventArgs e)
        {
            // Turning the timer off and on restarts its 300 ms countdown; every filter handler
            // below uses this.
            timerFilter.Enabled=false;
            timerFilter.Enabled=true;

        }

        private async void SelectProdutos()
        {
            try
            {
                circularProgressBar1.Visible = true;
                model.Filter = siTextBox1.Text;
                model.FiltroStatus = siComboBoxStatus.SelectedItem?.ToString() ?? "Todos";
                // The page control is limited to 1–9999.
                model.Page = (int)siNumericUpDownPage.Value;
                model.filterSKU = siRadioButtonSKU.Checked;
                model.filterId = siRadioButtonId.Checked;
                model.filterName = siRadioButtonFiltroNome.Checked;
                await model.SelectProdutos();
                // Passing false tells the grid that the list contents changed but its schema did
                // not.
                bindingSource1.ResetBindings(false);

                labelStatus.Text = model.Produtos.Count + " Produtos";
            }
            catch (Exception e)
            {
                labelStatus.Text = "Error: " + e.Message;
            }
            finally
            {
                circularProgressBar1.Visible = false;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The reload runs only after this call, through the same debounce timer.
            Service.WooCommerceService.LimparCacheProdutos();
            timerFilter.Enabled = false;
            timerFilter.Enabled = true;
        }

        private void siDataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            //Ignorar ex
            e.Cancel = true;
        }

        private void siButton1_Click(object sender, EventArgs e)
        {
            FormCadastroProduto FormCadastroProduto = new FormCadastroProduto(null);
            Form1.Instancia.AbrirForm(FormCadastroProduto);
        }

        private void siDataGridView1_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The column header row has index -1.
            if (e.RowIndex < 0) return;
            var produto = model.Produtos[e.RowIndex];

            FormCadastroProduto FormCadastroProduto = new FormCadastroProduto(produto.Id);
            Form1.Instancia.AbrirForm(FormCadastroProduto);
        }

        private void timerFilter_Tick(object sender, EventArgs e)
        {
            // Stopping the timer first makes each tick run one query.
            timerFilter.Enabled = false;
            SelectProdutos();
        }

        private void siTextBox1_TextChanged(object sender, EventArgs e)
        {
            timerFilter.Enabled = false;
            timerFilter.Enabled = true;
        }

        private void siComboBoxStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            timerFilter.Enabled = false;
            timerFilter.Enabled = true;
        }

        private void FormListaProdutos_FormClosed(object sender, FormClosedEventArgs e)
        {
            model.Dispose();
        }

        private void siRadioButtonFiltroNome_CheckedChanged(object sender, EventArgs e)
        {
            timerFilter.Enabled = false;
            timerFilter.Enabled = true;
        }

        private void siRadioButtonSKU_CheckedChanged(object sender, EventArgs e)
        {
            timerFilter.Enabled = false;
            timerFilter.Enabled = true;
        }

        private void siRadioButtonId_CheckedChanged(object sender, EventArgs e)
        {
            timerFilter.Enabled = false;
            timerFilter.Enabled = true;
        }

        private void siNumericUpDownPage_ValueChanged(object sender, EventArgs e)
        {
            timerFilter.Enabled = false;
            timerFilter.Enabled = true;
        }
    }
}
