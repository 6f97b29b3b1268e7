/*
 * Extends a numeric up-down with theme background colors, Enter-as-Tab navigation, a dimmed
 * placeholder and a caption above the field. Enter and Leave switch between a focus color and the
 * resting color that SetBackGroundColor derives from ReadOnly and Obrigatorio. On each paint
 * message the placeholder is drawn over the control. The caption is then shown either through
 * LabelCaption, moved into the parent just above the field, or as text painted onto the parent.
 * LabelCaption follows the control's visibility and is disposed with it.
 */
using QuameRa.Forms.Base.Theme;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace QuameRa.Forms.Base.Controles
{
    public class SiNumericUpDown : NumericUpDown, ISiInputControl
    {
        public bool TabEnter { get; set; } = true;
        public Label LabelCaption { get; set; } = new Label();
        public const int WM_PAINT = 0x000F;
        /// <summary>
        /// True places the real LabelCaption above the field while painting; false hides it and
        /// paints the caption text onto the parent.
        /// </summary>
        public bool useLabelCaption = true;
        private bool _obrigatorio = false;
        /// <summary>
        /// When this is null or blank, Description falls back to the control's Name.
        /// </summary>
        private string description;

        public SiNumericUpDown()
        {
            this.Enter += SiNumericUpDown_Enter;
            this.Leave += SiNumericUpDown_Leave;
            this.KeyDown += SiNumericUpDown_KeyDown;
            this.VisibleChanged += Control_VisibleChanged;
        }
        /// <summary>
        /// The label belongs to the parent, not to this control, so its visibility is kept in step
        /// here.
        /// </summary>
        private void Control_VisibleChanged(object sender, EventArgs e)
        {
            LabelCaption.Visible = Visible;
        }

        /// <summary>
        /// Value is a decimal formatted with the current culture, so 2.5 reads "2,5" under a
        /// culture that uses a comma separator.
        /// </summary>
        public string SValue => Value.ToString();


        private void SiNumericUpDown_Leave(object sender, EventArgs e)
        {
            SetBackGroundColor();
        }

        /// <summary>
        /// Focus colors: read-only fields get the warning color, editable ones the primary cream
        /// color.
        /// </summary>
        private void SiNumericUpDown_Enter(object sender, EventArgs e)
        {
            if (!ReadOnly)
                this.BackColor = SiTheme.TemaAtual.PrimaryCreamColor;
            else
                this.BackColor = SiTheme.TemaAtual.WarningColor;
        }

        /// <summary>
        /// ReadOnly takes priority over Obrigatorio. No ReadOnlyChanged handler is attached here,
        /// so a change of ReadOnly shows only after the next Leave or Obrigatorio assignment.
        /// </summary>
        public void SetBackGroundColor()
        {
            if (ReadOnly)
                this.BackColor = SiTheme.TemaAtual.WarningCreamColor;
            else if (Obrigatorio)
                this.BackColor = SiTheme.TemaAtual.SucessCreamColor;
            else
                this.BackColor = SiTheme.TemaAtual.BackgroundColor;
        }

        [System.ComponentModel.Browsable(true)]
        public bool Obrigatorio
        {
            get
            {
                return _obrigatorio;
            }
            set
            {
                // Refreshes the background at once instead of waiting for the next Leave.
                _obrigatorio = value;
                SetBackGroundColor();
            }
        }

        [System.ComponentModel.Browsable(true)]
        public string Description
        {
            get
            {
                return string.IsNullOrWhiteSpace(description) ? this.Name : description;
            }
            set
            {
                description = value;
            }
        }

        private void SiNumericUpDown_KeyDown(object sender, KeyEventArgs e)
        {
            // Any Enter moves focus, with no multiline case. Shift+Enter moves backward, the
            // search wraps, and the suppressed key press never reaches the field.
            if (e.KeyCode == Keys.Return && TabEnter)
            {
                e.SuppressKeyPress = true;
                FindForm().SelectNextControl(this, !e.Shift, true, true, true);
            }
        }


        public string Caption
        {
            get => LabelCaption.Text;
            set => LabelCaption.Text = value;
        }

        public Font FontCaption
        {
            get => LabelCaption.Font;
            set => LabelCaption.Font = value;
        }

        public string PlaceHolder { get; set; }

        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {

                case WM_PAINT:

                    // The base paints the value first, and the placeholder and caption are drawn
                    // over it afterwards.
                    Invalidate();
                    base.WndProc(ref m);

                    //desenha placeHolder
                    if (!ContainsFocus && string.IsNullOrEmpty(Text) && !string.IsNullOrEmpty(PlaceHolder))
                    {
                        // Draws only while the control is unfocused, Text is empty and PlaceHolder
                        // is set. An alpha of 70 out of 255 dims ForeColor to about 27 percent.
                        using (Graphics g = CreateGraphics())
                        using (StringFormat format = new StringFormat())
                        using (SolidBrush brush = new SolidBrush(Color.FromArgb(70, ForeColor)))
                        {
                            format.Alignment = StringAlignment.Near;
                            format.LineAlignment = StringAlignment.Center;
                            g.DrawString(PlaceHolder,
                                Font,
                                brush,
                                ClientRectangle,
                                format);
                        }
                    }
                    //desenha campo de título
                    if (!string.IsNullOrEmpty(Caption))
                    {
                        // Moving the label into the parent lets it appear above the field, outside
                        // the control's bounds.
                        LabelCaption.Parent = Parent;

                        if (useLabelCaption)
                        {
                            // Keeps the label at the index just before this control. Example: with
                            // this at 0 and the label at 1, this moves to 1 and the label to 0,
                            // and the next paint finds 1 equal to 0 + 1.
                            var myIndex = Parent.Controls.GetChildIndex(this);
                            var otherIndex = Parent.Controls.GetChildIndex(LabelCaption);

                            //reordena hierarquia dentro do parent
                            if (myIndex != otherIndex + 1)
                            {
                                Parent.Controls.SetChildIndex(this, myIndex + 1);
                                Parent.Controls.SetChildIndex(LabelCaption, myIndex);
                            }

                            LabelCaption.Anchor = this.Anchor;
                            LabelCaption.AutoSize = true;
                            // The label's bottom touches the field's top: with the field at Y 40
                            // and a label 13 pixels high, the label lands at Y 27.
                            LabelCaption.Location = new Point(Location.X, Location.Y - LabelCaption.Height);
                            LabelCaption.Visible = true;
                        }
                        else
                        {

                            LabelCaption.Visible = false;
                            //usa o parent para desenhar a legenda
                            using (Graphics graph = Parent.CreateGraphics())
                            using (StringFormat format = new StringFormat())
                            {
                                // Clears the 12-pixel band above the field in parent coordinates,
                                // so the previous caption text is erased before redrawing.
                                Rectangle rectangle = new Rectangle(Location.X, Location.Y - 12, Width, 12);
                                graph.SetClip(rectangle, CombineMode.Replace);
                                graph.Clear(SiTheme.TemaAtual.BackgroundColor);

                                // Ensures a top margin of at least 25 for the painted caption: 8
                                // becomes 25, and 40 is kept.
                                Margin = new Padding(Margin.Left, (Margin.Top < 25 ? 25 : Margin.Top), Margin.Right, Margin.Bottom);
                                format.Alignment = StringAlignment.Near;
                                format.LineAlignment = StringAlignment.Near;
                                graph.DrawString(Caption,
                                    FontCaption,
                                    SystemBrushes.ControlText,
                                    rectangle,
                                 format);
                            }

                        }



                    }
                    else
                    {
                        LabelCaption.Visible = false;
                    }

                    break;

                default:
                    base.WndProc(ref m);
                    break;
            }
        }
        /// <summary>
        /// LabelCaption is not among this control's children, so it is disposed explicitly after
        /// the base.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            LabelCaption.Dispose();
        }
    }
}
