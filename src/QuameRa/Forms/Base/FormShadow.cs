/*
 * Borderless, black, semi-transparent window laid over a parent form or the primary screen to dim
 * it, optionally showing a marquee spinner as a busy sign. The static Show returns the open
 * overlay for the caller to close later. ShowMessageBox opens an overlay only around a message box
 * and disposes of it, and of the box's owner form, afterwards. Escape closes the overlay.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace QuameRa.Forms.Base
{
    public partial class FormShadow : Form
    {
        public Form FormPai { get; set; }

        public FormShadow(Form _parent, double _opacity = 0.5, bool progressBar = false)
        {
            InitializeComponent();
            //Make transparent form.
            TransparencyKey = Color.Magenta;
            AllowTransparency = true;
            // With a black back colour the magenta key removes nothing, so the dimming comes
            // entirely from Opacity; 0.5 lets half of what lies behind show through.
            this.BackColor = Color.Black;

            FormPai = _parent;
            
            // Set form opacity.
            Opacity = _opacity;
            
            // No border for this form.
            FormBorderStyle = FormBorderStyle.None;
            
            // Do not show in task bar.
            ShowInTaskbar = false;
            CheckSize();
            KeyPreview = true;
            this.KeyDown += new KeyEventHandler(FormShadow_KeyDown);

            circularProgressBar1.Visible = progressBar;

        }

        private void CheckSize()
        {
            if (FormPai != null)
            {
                Size = FormPai.Size;
                this.Bounds = FormPai.Bounds;
                // This replaces the location taken from Bounds with the parent's client-area
                // origin in screen coordinates, while the size stays that of the whole parent
                // window.
                Location = FormPai.PointToScreen(Point.Empty);
            }
            else
            {
                var primaryScreenSize = Screen.GetBounds(Point.Empty);
                Size = primaryScreenSize.Size;
                this.Bounds = primaryScreenSize;
                Location = Point.Empty;
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Sizing is applied again once the window is shown, so the overlay follows where the
            // parent is at that moment.
            CheckSize();
        }

        public static FormShadow Show(Form _parent, double _opacity = 0.5, bool progressBar = false)
        {
            FormShadow fs = new FormShadow(_parent, _opacity, progressBar);
            fs.Show();
            return fs;
        }

        public static DialogResult ShowMessageBox(Form _parent, string title, string message, MessageBoxButtons btns = MessageBoxButtons.OK, MessageBoxIcon icon = MessageBoxIcon.Information, MessageBoxDefaultButton dbtn = MessageBoxDefaultButton.Button1, double _opacity = 0.5, bool progressBar = false)
        {
            DialogResult dg;
            using (FormShadow fs = new FormShadow(_parent, _opacity, progressBar))
            {
                fs.Show();
                // The message box is owned by a new TopMost form so it appears above the TopMost
                // overlay; fs.Close runs only after the user answers.
                using (Form dono = new Form() { TopMost = true })
                    dg = MessageBox.Show(dono, message, title, btns, icon, dbtn);
                fs.Close();
            }
            return dg;
        }

        void FormShadow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                this.Close();
            }
        }
    }
}
