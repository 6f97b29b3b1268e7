using System;
using System.Windows.Forms;
using QuameRa.Forms.Base;
using QuameRa.Forms.Base.Controles;
using WooManager.ViewModel;

namespace WooManager.Views
{
    public class FormListaPedidos : FormBaseTab
    {
        private readonly ListaOrderViewModel model = new ListaOrderViewModel();
        private SiDataGridView siDataGridView1;
        private BindingSource bindingSource1;
        private CircularProgressBar.CircularProgressBar circularProgressBar1;
        private Label labelStatus;

        public FormListaPedidos()
        {
            InitializeComponent();

            this.AllowMultipleForms = false;

            this.siDataGridView1.AutoGenerateColumns = false;
            this.bindingSource1.DataSource = model.Ordens;
            this.siDataGridView1.DataSource = bindingSource1;
        }

        private async void FormListaPedidos_Load(object sender, EventArgs e)
        {
            try
            {
                circularProgressBar1.Visible = true;
                await model.SelectOrders();
                bindingSource1.ResetBindings(false);

                labelStatus.Text = model.Ordens.Count + " Pedidos";
            }
            catch (Exception ex)
            {
                labelStatus.Text = "Error: " + ex.Message;
            }
            finally
            {
                circularProgressBar1.Visible = false;
            }
        }

        private void InitializeComponent()
        {
            siDataGridView1 = ListaViews.CreateGrid(
                ListaViews.CreateColumn("Id", "ID"),
                ListaViews.CreateColumn("Name", "Nome", true),
                ListaViews.CreateColumn("Status", "Status"));
            bindingSource1 = new BindingSource();
            circularProgressBar1 = ListaViews.CreateProgress();
            labelStatus = new Label { Name = "labelStatus", Dock = DockStyle.Bottom, Height = 29, Text = "Status" };

            ClientSize = new System.Drawing.Size(656, 450);
            Controls.Add(circularProgressBar1);
            Controls.Add(siDataGridView1);
            Controls.Add(labelStatus);
            Name = "FormListaPedidos";
            Text = Properties.Settings.Default.btnPedidos;
            Load += FormListaPedidos_Load;
        }
    }
}
