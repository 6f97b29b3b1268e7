using System.Drawing;
using System.Windows.Forms;
using QuameRa.Forms.Base.Controles;

namespace WooManager.Views
{
    /// <summary>
    /// The grid, columns and progress ring of the list screens, styled as FormListaProdutos.
    /// </summary>
    internal static class ListaViews
    {
        public static SiDataGridView CreateGrid(params DataGridViewColumn[] columns)
        {
            var grid = new SiDataGridView
            {
                Name = "siDataGridView1",
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                BackgroundColor = Color.White,
                CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal,
                ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None,
                ColumnHeadersHeight = 32,
                Dock = DockStyle.Fill,
                EnableHeadersVisualStyles = false,
                MultiSelect = false,
                ReadOnly = true,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                TabEnter = false,
            };
            grid.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(51, 51, 51);
            grid.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            grid.RowTemplate.Height = 38;
            grid.Columns.AddRange(columns);
            grid.DataError += (s, e) => e.Cancel = true;
            return grid;
        }

        public static DataGridViewColumn CreateColumn(string property, string header, bool fill = false)
        {
            return new DataGridViewTextBoxColumn { DataPropertyName = property, HeaderText = header, Name = "Column" + property, Width = 120, AutoSizeMode = fill ? DataGridViewAutoSizeColumnMode.Fill : DataGridViewAutoSizeColumnMode.None };
        }

        public static DataGridViewColumn CreateImageColumn(string property)
        {
            return new DataGridViewImageColumn { DataPropertyName = property, HeaderText = "", Name = "Column" + property, ImageLayout = DataGridViewImageCellLayout.Zoom, Width = 48 };
        }

        public static CircularProgressBar.CircularProgressBar CreateProgress()
        {
            return new CircularProgressBar.CircularProgressBar
            {
                Anchor = AnchorStyles.Top,
                Location = new Point(285, 182),
                Size = new Size(86, 86),
                OuterColor = Color.Silver,
                OuterWidth = 15,
                ProgressColor = Color.FromArgb(0, 115, 170),
                ProgressWidth = 5,
                StartAngle = 90,
                Style = ProgressBarStyle.Marquee,
                MarqueeAnimationSpeed = 2000,
                Visible = false,
            };
        }
    }
}
