/*
 * Base window for the program's forms. It sets the font, icon, minimum size and centered start,
 * and gives borderless windows a drop shadow. Ctrl with the keypad plus or minus grows or shrinks
 * the whole form; KeyPreview is set so those keys reach the form before the focused control.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace QuameRa.Forms.Base
{
    public class FormBaseStyle : Form
    {
        private const int CS_DropShadow = 0x00020000;

        private IContainer components = null;

        public FormBaseStyle()
        {
			InitializeComponent();
        }
      
        public virtual void FormBaseStyle_Load(object sender, System.EventArgs e) { }
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                if (this.FormBorderStyle == FormBorderStyle.None)
                    cp.ClassStyle |= CS_DropShadow;
                return cp;
            }
        }
        private void FormBaseStyle_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyData == (Keys.Add | Keys.Control)) {
                SizeF fator = new SizeF(0.1F, 0.1F);
                SizeF novoFator = this.AutoScaleFactor + fator;
                // Scale works from the current size, so each press multiplies again: if
                // AutoScaleFactor is 1, sizes grow by 10% per press.
                this.Scale(novoFator);
            }
            else if (e.KeyData == (Keys.Subtract | Keys.Control)) {
                SizeF fator = new SizeF(0.1F, 0.1F);
                SizeF novoFator = this.AutoScaleFactor - fator;
                this.Scale(novoFator);
            }
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormBaseStyle));
            this.SuspendLayout();
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = SystemColors.Window;
            this.ClientSize = new Size(527, 295);
            this.Font = new Font("Segoe UI", 10F);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.KeyPreview = true;
            this.Margin = new Padding(4);
            this.MinimumSize = new Size(543, 334);
            this.Name = "FormBaseStyle";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "FormBaseStyle";
            this.Load += new System.EventHandler(this.FormBaseStyle_Load);
            this.KeyDown += new KeyEventHandler(this.FormBaseStyle_KeyDown);
            this.ResumeLayout(false);
        }
	}
}
