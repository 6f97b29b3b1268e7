/*
 * Radio option that meets the shared input-control contract, reporting its checked state as the
 * text True or False through SValue.
 */
namespace QuameRa.Forms.Base.Controles {
	using System.Windows.Forms;
	using QuameRa.Forms.Base.Theme;
    public class SiRadioButton : RadioButton, ISiInputControl {
        public bool Obrigatorio { get; set; }
        public string Description { get; set; }
        public string SValue { get { return this.Checked.ToString(); } }
        public bool TabEnter { get; set; }
        public void SetBackGroundColor() {
        }

        private void InitializeComponent() {
			this.SuspendLayout();
			this.Appearance = Appearance.Button;
			this.FlatStyle = FlatStyle.Flat;
			this.FlatAppearance.BorderColor = SiTheme.TemaAtual.SecondaryColor;
			this.FlatAppearance.MouseDownBackColor = SiTheme.TemaAtual.PrimaryColor;
			this.FlatAppearance.MouseOverBackColor = SiTheme.TemaAtual.PrimaryCreamColor;
			this.ResumeLayout(false);
		}
	}
}
