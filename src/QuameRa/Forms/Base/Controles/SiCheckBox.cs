/*
 * A check box that fills the shared input-control contract. It reports its value as the text of
 * Checked and does not move focus on Enter by default.
 */
using System.ComponentModel;
using System.Windows.Forms;
using QuameRa.Forms.Base.Theme;

namespace QuameRa.Forms.Base.Controles
{

    public class SiCheckBox : CheckBox, ISiInputControl
    {
        public bool Obrigatorio { get; set; } = false;

        public bool TabEnter { get; set; } = false;

        /// <summary>
        /// Construtor
        /// </summary>
        public SiCheckBox() : base()
        {
        }

        public string Description { get; set; }

        public string SValue
        {
            get
            {
                // SValue is therefore always True or False and never empty.
                return Checked.ToString();
            }
        }

        /// <summary>
        /// Define a cor de fundo
        /// </summary>
        public void SetBackGroundColor()
        {
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SiCheckBox
            // 
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;

            this.FlatAppearance.BorderColor = SiTheme.TemaAtual.SecondaryColor;
            this.FlatAppearance.MouseDownBackColor = SiTheme.TemaAtual.PrimaryColor;
            this.FlatAppearance.MouseOverBackColor = SiTheme.TemaAtual.PrimaryCreamColor;

            this.ResumeLayout(false);
        }
    }
}
