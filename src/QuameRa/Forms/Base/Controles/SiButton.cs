/*
 * A flat button whose border, pressed and hover colours are read from the current theme when it is
 * constructed. It can optionally be clipped to an ellipse.
 */
using QuameRa.Forms.Base.Theme;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace QuameRa.Forms.Base.Controles
{
    public class SiButton : Button
    {
        public SiButton()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 1;
            FlatAppearance.BorderColor = SiTheme.TemaAtual.SecondaryColor;
            FlatAppearance.MouseDownBackColor = SiTheme.TemaAtual.PrimaryColor;
            FlatAppearance.MouseOverBackColor = SiTheme.TemaAtual.PrimaryCreamColor;
        }

        public bool Rounded { get; set; }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            if (Rounded)
            {
                // The ellipse region is rebuilt on each paint, so it follows size changes.
                // Clearing Rounded later leaves the last region in place.
                using (var path = new GraphicsPath())
                {
                    path.AddEllipse(0, 0, ClientSize.Width, ClientSize.Height);
                    var antiga = this.Region;
                    this.Region = new Region(path);
                    antiga?.Dispose();
                }
            }

            base.OnPaint(pevent);
        }
    }
}
