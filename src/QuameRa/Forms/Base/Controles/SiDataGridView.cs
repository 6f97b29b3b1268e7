/*
 * A data grid with a fixed look that also fills the input-control contract. It uses set header and
 * grid colours, faint alternating rows and horizontal cell lines, and allows only one full row to
 * be selected at a time.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using QuameRa.Forms.Base.Theme;

namespace QuameRa.Forms.Base.Controles
{

    public class SiDataGridView : DataGridView, ISiInputControl
    {
        public bool TabEnter { get; set; } = false;
        private bool _obrigatorio = false;

        /// <summary>
        /// Construtor
        /// </summary>
        public SiDataGridView() : base()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            this.SuspendLayout();
            // 
            // SiDataGridView
            // 
            this.AlternatingRowsDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle
            {
                BackColor = System.Drawing.Color.FromArgb(252, 252, 252)
            };
            this.BackgroundColor = System.Drawing.Color.White;
            this.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.ColumnHeadersDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle
            {
                Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft,
                BackColor = System.Drawing.Color.FromArgb(0, 47, 108),
                ForeColor = System.Drawing.Color.FromArgb(255, 255, 255),
                SelectionBackColor = System.Drawing.Color.FromArgb(0, 47, 108),
                SelectionForeColor = System.Drawing.Color.FromArgb(255, 255, 255),
                WrapMode = System.Windows.Forms.DataGridViewTriState.True
            };
            this.DefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle
            {
                Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft,
                BackColor = System.Drawing.SystemColors.Window,
                Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0))),
                ForeColor = System.Drawing.SystemColors.ControlText,
                SelectionBackColor = System.Drawing.Color.FromArgb(214, 238, 255),
                SelectionForeColor = System.Drawing.SystemColors.ControlText,
                WrapMode = System.Windows.Forms.DataGridViewTriState.False
            };
            this.EnableHeadersVisualStyles = false;
            this.GridColor = System.Drawing.Color.FromArgb(0, 47, 108);
            this.MultiSelect = false;
            this.RowHeadersDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle
            {
                Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft,
                BackColor = System.Drawing.SystemColors.Window,
                ForeColor = System.Drawing.Color.FromArgb(255, 255, 255),
                SelectionBackColor = System.Drawing.Color.FromArgb(214, 238, 255),
                SelectionForeColor = System.Drawing.SystemColors.ControlText,
                WrapMode = System.Windows.Forms.DataGridViewTriState.True
            };
            this.RowHeadersWidth = 26;
            this.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The value is the row count as text, so 3 rows give "3" and no rows give an empty string.
        /// The new-row placeholder shown when users may add rows is not counted.
        /// </summary>
        public string SValue => Rows.Count - (NewRowIndex >= 0 ? 1 : 0) <= 0 ? "" : (Rows.Count - (NewRowIndex >= 0 ? 1 : 0)).ToString("0");

        [Browsable(true)]
        public bool Obrigatorio
        {
            get
            {
                return _obrigatorio;
            }
            set
            {
                _obrigatorio = value;
                SetBackGroundColor();
            }
        }

        public void SetBackGroundColor()
        {
        }


        private string description;

        [Browsable(true)]
        public string Description
        {
            get
            {
                // An empty or whitespace description falls back to the control's Name.
                return string.IsNullOrWhiteSpace(description) ? Name : description;
            }
            set
            {
                description = value;
            }
        }
    }
}
