using System;
using System.Windows.Forms;
using QuameRa.Forms.Base;
using QuameRa.Forms.Base.Controles;
using WooManager.ViewModel;

namespace WooManager.Views
{
    public class FormListaCategorias : FormBaseTab
    {
        private readonly ListaCategoriaViewModel model = new ListaCategoriaViewModel();
        private SiDataGridView siDataGridView1;
        private BindingSource bindingSource1;
        private SiTextBox siTextBoxFiltro;
        private CircularProgressBar.CircularProgressBar circularProgressBar1;
        private Label labelStatus;
        private Timer timerFilter;

        public FormListaCategorias()
        {
            InitializeComponent();

            this.AllowMultipleForms = false;

            this.siDataGridView1.AutoGenerateColumns = false;
            this.bindingSource1.DataSource = model.Categorias;
            this.siDataGridView1.DataSource = bindingSource1;

            model.ImageDownloaded += (object ss, ImageEventArgs ee) =>
            {
                try
                {
                    this.siDataGridView1.InvalidateColumn(0);
                }
                catch { }
            };
        }

        private async void SelectCategorias()
        {
            try
            {
                circularProgressBar1.Visible = true;
                model.Filter = siTextBoxFiltro.Text;
                await model.SelectCategorias();
                bindingSource1.ResetBindings(false);

                labelStatus.Text = model.Categorias.Count + " Categorias";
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

        private void RestartTimer(object sender, EventArgs e)
        {
            timerFilter.Enabled = false;
            timerFilter.Enabled = true;
        }

        private void timerFilter_Tick(object sender, EventArgs e)
        {
            timerFilter.Enabled = false;
            SelectCategorias();
        }

        private void InitializeComponent()
        {
            siDataGridView1 = ListaViews.CreateGrid(
                ListaViews.CreateImageColumn("Imagem"),
                ListaViews.CreateColumn("Id", "ID"),
                ListaViews.CreateColumn("Name", "Nome", true),
                ListaViews.CreateColumn("Ascendente", "Ascendente", true));
            bindingSource1 = new BindingSource();
            circularProgressBar1 = ListaViews.CreateProgress();
            labelStatus = new Label { Name = "labelStatus", Dock = DockStyle.Bottom, Height = 29, Text = "Status" };
            siTextBoxFiltro = new SiTextBox { Name = "siTextBoxFiltro", PlaceHolder = "Nome da categoria", Location = new System.Drawing.Point(12, 12), Width = 281 };
            siTextBoxFiltro.TextChanged += RestartTimer;
            var panel1 = new Panel { Dock = DockStyle.Top, Height = 46 };
            panel1.Controls.Add(siTextBoxFiltro);
            timerFilter = new Timer { Interval = 300 };
            timerFilter.Tick += timerFilter_Tick;

            ClientSize = new System.Drawing.Size(656, 450);
            Controls.Add(circularProgressBar1);
            Controls.Add(siDataGridView1);
            Controls.Add(panel1);
            Controls.Add(labelStatus);
            Name = "FormListaCategorias";
            Text = Properties.Settings.Default.BtnCategorias;
            Load += RestartTimer;
        }
    }
}
