/*
 * A message card made of a white panel holding a bold caption and a text label, set on a coloured
 * background that shows as a frame. The colour comes from the current theme according to the
 * card's type. A card is built either from a SiCardItem or from a caption and text, and in the
 * second case it is treated as Info. Clicks on either label are raised again as clicks on the
 * card, and hovering over the text shows it in a tooltip.
 */
using QuameRa.Forms.Base.Theme;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace QuameRa.Forms.Base.Controles
{
    public partial class SiCard : UserControl
    {
        private Color color;
        private SiCardItemType type;

        public SiCard(SiCardItem item)
        {
            InitializeComponent();
            Type = item.Type;
            labelCaption.MouseClick += LabelCaption_MouseClick;
            labelText.MouseClick += LabelCaption_MouseClick;
            Caption = item.Caption;
            Text = item.Text;
        }

        public SiCard(string _caption, string _text)
        {
            InitializeComponent();
            Caption = _caption;
            Text = _text;
            labelCaption.MouseClick += LabelCaption_MouseClick;
            labelText.MouseClick += LabelCaption_MouseClick;
            Type = SiCardItemType.Info;
        }

        private void LabelCaption_MouseClick(object sender, MouseEventArgs e)
        {
            // Forwarding the click lets a MouseClick handler on the card receive clicks that land
            // on the labels.
            OnMouseClick(e);
        }

        public Color Color
        {
            get
            {
                return color;
            }
            set
            {
                color = value;
                // One colour is used for the card background, which shows as a one-pixel frame
                // around the white panel, and for the text of both labels.
                BackColor = labelCaption.ForeColor = labelText.ForeColor = color;
            }
        }

        public string Caption
        {
            get => labelCaption.Text;
            set => labelCaption.Text = value;
        }

        public string Text
        {
            get => labelText.Text;
            set => labelText.Text = value;
        }

        public SiCardItemType Type
        {
            get => type;
            set
            {
                type = value;
                // Any type other than Error, Warning or Success, including Info, gets the theme's
                // primary colour.
                if (type == SiCardItemType.Error)
                    Color = SiTheme.TemaAtual.ErrorColor;
                else if (type == SiCardItemType.Warning)
                    Color = SiTheme.TemaAtual.WarningColor;
                else if (type == SiCardItemType.Success)
                    Color = SiTheme.TemaAtual.SucessColor;
                else
                    Color = SiTheme.TemaAtual.PrimaryColor;
            }
        }

        public Control ControleAssociado { get; set; }

        private void LabelText_MouseHover(object sender, EventArgs e)
        {
            // The full text stays visible for 10000 milliseconds.
            toolTip1.Show(labelText.Text, labelText, 10000);
        }
    }
}
