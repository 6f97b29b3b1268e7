/*
 * A combo box that autocompletes from its own items and moves focus to the next control when Enter
 * is pressed. It also keeps a caption label just above itself in its parent. The combo box creates
 * and owns this label. On every paint message the label is moved into the parent, placed, and
 * shown or hidden. The label also follows the combo box's visibility and is disposed with it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using QuameRa.Forms.Base.Theme;

namespace QuameRa.Forms.Base.Controles
{
    public class SiComboBox : ComboBox, ISiInputControl
    {
        /// <summary>
        /// Construtor
        /// </summary>
        public SiComboBox()
        {
            AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            AutoCompleteSource = AutoCompleteSource.ListItems;
            ItemHeight = 13;
            KeyDown += SiComboBox_KeyDown;
            VisibleChanged += Control_VisibleChanged;
        }

        private void Control_VisibleChanged(object sender, EventArgs e)
        {
            // Showing the combo box shows the label even when Caption is empty, until the next
            // paint hides it again.
            LabelCaption.Visible = Visible;
        }

        /// <summary>
        /// This is null when there is no selected value.
        /// </summary>
        public string SValue => SelectedValue?.ToString();

        public void SetBackGroundColor()
        {

        }

        private bool _obrigatorio = false;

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

        private void SiComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter with TabEnter on is handled. The key press is suppressed so it never
            // reaches the combo box. Focus then moves forward through tab-stop controls, or
            // backward when Shift is held, and wraps round at the end.
            if (e.KeyCode == Keys.Return && TabEnter)
            {
                e.SuppressKeyPress = true;
                FindForm().SelectNextControl(this, !e.Shift, true, true, true);
            }
        }

        public bool TabEnter { get; set; } = true;

        public bool useLabelCaption = true;
        public const int WM_PAINT = 0x000F;

        public Label LabelCaption { get; set; } = new Label();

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

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            switch (m.Msg)
            {
                case WM_PAINT:
                    Invalidate();
                    // The paint is passed on first and the label is placed afterwards. The return
                    // below skips the final base call, so the message is handled only once.
                    base.WndProc(ref m);
                    if (!string.IsNullOrEmpty(Caption))
                    {
                        LabelCaption.Parent = Parent;
                        // The two child indexes are compared, and the label and combo box are
                        // reordered when the label is not directly before the combo box. A lower
                        // child index is drawn on top.
                        var indexAtual = Parent.Controls.GetChildIndex(this);
                        var indexLabel = Parent.Controls.GetChildIndex(LabelCaption);
                        if (indexAtual != indexLabel + 1)
                        {
                            Parent.Controls.SetChildIndex(this, indexAtual + 1);
                            Parent.Controls.SetChildIndex(LabelCaption, indexAtual);
                        }

                        LabelCaption.Anchor = this.Anchor;
                        LabelCaption.AutoSize = true;
                        // The label's bottom edge is set on the combo box's top edge, aligned
                        // left. For example, a combo box at (20, 50) with a 13-pixel-high label
                        // puts the label at (20, 37).
                        LabelCaption.Location = new Point(Location.X, Location.Y - LabelCaption.Height);
                        LabelCaption.Visible = true;
                    }
                    else
                        LabelCaption.Visible = false;
                    return;
            }
            base.WndProc(ref m);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // The caption label is created and owned here, so it is disposed with the combo box
            // even though it sits in the parent's Controls.
            LabelCaption.Dispose();
        }
    }
}
