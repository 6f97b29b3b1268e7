/*
 * A picture box clipped to the largest ellipse that fits its bounds, with a dark grey background
 * wherever no image covers it.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace QuameRa.Forms.Base.Controles
{
    public class RoundedPictureBox : PictureBox
    {
        /// <summary>
        /// Construtor
        /// </summary>
        public RoundedPictureBox()
        {
            BackColor = Color.DarkGray;
        }

        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);

            using (GraphicsPath gp = new GraphicsPath())
            {
                // The clip is rebuilt on every resize, so the ellipse always matches the current
                // size.
                gp.AddEllipse(new Rectangle(0, 0, Width - 1, Height - 1));
                Region = new Region(gp);
            }
        }
    }
}
