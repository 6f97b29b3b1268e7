/*
 * Windows Forms text box that tints itself by state, draws a faded placeholder when empty and
 * unfocused, and shows a caption above itself. Focus events and ReadOnly changes all lead into the
 * shared colour logic. The paint override adds the placeholder and caption after the normal paint.
 * The caption is either a real Label moved onto the same parent or text painted straight onto the
 * parent. Typed characters can be filtered by CharType, and Enter can move focus to the next
 * control.
 */
namespace QuameRa.Forms.Base.Controles {
	using System;
	using System.Windows.Forms;
	using QuameRa.Forms.Base.Theme;
	using System.Drawing;
	using System.ComponentModel;
	using WooManager.Enums;

    public class SiTextBox : TextBox, ISiInputControl {


        private string description;
      
        /// <summary>
        /// Windows paint message number, the only message WndProc handles itself.
        /// </summary>
        public const int WM_PAINT = 0xF;
        /// <summary>
        /// True places the caption as a separate Label above the box; false paints the caption text
        /// onto the parent instead.
        /// </summary>
        public bool useLabelCaption = true;
        /// <summary>
        /// Label owned by this box, moved onto the box's parent while painting and disposed along
        /// with the box.
        /// </summary>
        public Label LabelCaption { get; set; } = new Label();
        public bool TabEnter { get; set; } = true;
        private bool _obrigatorio = false;
        private TextType _charType = TextType.None;

  

        /// <summary>
        /// The event wiring here ties colour, key filtering, Enter navigation and label visibility
        /// to the control's lifecycle.
        /// </summary>
        public SiTextBox():  base() {
            this.SuspendLayout();
           
            this.BorderStyle = BorderStyle.FixedSingle;
            this.ResumeLayout(false);
            this.Enter += SiTextBox_Enter;
            this.Leave += SiTextBox_Leave;
            this.KeyPress += SiTextBox_KeyPress;
            this.KeyDown += SiTextBox_KeyDown;
            this.ReadOnlyChanged += SiTextBox_ReadOnlyChanged;
            this.VisibleChanged += Control_VisibleChanged;
        }

        /// <summary>
        /// Keeps the caption label hidden whenever the box itself is hidden.
        /// </summary>
        private void Control_VisibleChanged(object sender, EventArgs e) {
            this.LabelCaption.Visible = this.Visible;
        }

        public string Caption { get { return LabelCaption.Text; } set { LabelCaption.Text = value; } }
  
        public Font FontCaption { get { return LabelCaption.Font; } set { LabelCaption.Font = value; } }
        public string PlaceHolder { get; set; }
        private void SiTextBox_ReadOnlyChanged(object sender, EventArgs e) {
            SetBackGroundColor();
        }
        /// <summary>
        /// Setting Handled drops the character. OnlyLetters blocks digits and symbols but lets
        /// spaces through; OnlyNumbers blocks letters, symbols and whitespace. Backspace is none of
        /// these, so it passes in both modes.
        /// </summary>
        private void SiTextBox_KeyPress(object sender, KeyPressEventArgs e) {
            if (CharType == TextType.OnlyLetters) {
                if (char.IsNumber(e.KeyChar) || char.IsSymbol(e.KeyChar)) {
                    e.Handled = true;
                }
            } else if (CharType == TextType.OnlyNumbers) {
                if (char.IsLetter(e.KeyChar) || char.IsSymbol(e.KeyChar) || char.IsWhiteSpace(e.KeyChar)) {
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// Read-only outranks required, so a box that is both gets the warning tint.
        /// </summary>
        public  void SetBackGroundColor() {
            
            if (this.ReadOnly)
                this.BackColor = SiTheme.TemaAtual.WarningCreamColor;
            else if (Obrigatorio)
                this.BackColor = SiTheme.TemaAtual.SucessCreamColor;
            else
                this.BackColor = SiTheme.TemaAtual.BackgroundColor;
        }
        
        private void SiTextBox_Leave(object sender, EventArgs e) {
            SetBackGroundColor();
        }
        
        /// <summary>
        /// Focused tint; Leave restores the state tint through SetBackGroundColor.
        /// </summary>
        private void SiTextBox_Enter(object sender, EventArgs e) {
            if (this.ReadOnly)
                this.BackColor = SiTheme.TemaAtual.WarningColor;
            else
                this.BackColor = SiTheme.TemaAtual.PrimaryCreamColor;
        }
        
        [Browsable(true)]
        public bool Obrigatorio {
            get { return _obrigatorio; }
            // Recolours at once so the change shows without waiting for a focus change.
            set { 
                _obrigatorio = value;
                SetBackGroundColor();
            }
        }
        [Browsable(true)]
        public string Description {
            get
            {
                // Falls back to the control's Name when no description is set or it is blank.
                return string.IsNullOrWhiteSpace(description) ? this.Name : description;
            }
            set
            {
                description = value;
            }
        }
        [Browsable(true)]
        public TextType CharType {
            get { return _charType; }
            set { _charType = value; }
        }
        public string SValue { get { return this.Text; } }

        private void SetCharType() {
        }

        private void InitializeComponent() {
			this.SuspendLayout();
			this.ResumeLayout(false);

		}
 

        /// <summary>
        /// In single-line mode Enter moves focus; in multiline mode only Ctrl+Enter does, so plain
        /// Enter still inserts a line break. Shift reverses the direction, and SuppressKeyPress
        /// keeps the key from reaching the text.
        /// </summary>
        private void SiTextBox_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return && TabEnter) {
                if (this.Multiline == false) {
                    e.SuppressKeyPress = true;
                    FindForm().SelectNextControl(this, !e.Shift, true, true, true);
                } else if (e.Control) {
                    e.SuppressKeyPress = true;
                    FindForm().SelectNextControl(this, !e.Shift, true, true, true);
                }
            }
        }
       
        /// <summary>
        /// The default paint runs first, so the placeholder and caption drawn afterwards sit on top
        /// of it.
        /// </summary>
        protected override void WndProc(ref Message m) {
            switch (m.Msg) {
                case WM_PAINT:
                    this.Invalidate();
                    base.WndProc(ref m);

                    // The placeholder shows only while the box is empty, unfocused and has
                    // placeholder text; it is drawn at alpha 70 of ForeColor and vertically
                    // centred unless multiline.
                    if (!this.ContainsFocus && string.IsNullOrEmpty(this.Text)
                      && !string.IsNullOrEmpty(this.PlaceHolder)) {
                        //PlaceHolder 
                        using (Graphics g = this.CreateGraphics())
                        using (System.Drawing.StringFormat opts = new System.Drawing.StringFormat())
                        using (SolidBrush brush = new SolidBrush(Color.FromArgb(70, this.ForeColor))) {
                            opts.Alignment = System.Drawing.StringAlignment.Near;
                            opts.LineAlignment = this.Multiline ? System.Drawing.StringAlignment.Near : System.Drawing.StringAlignment.Center;
                            g.DrawString(PlaceHolder,
                                          this.Font,
                                          brush,
                                          this.ClientRectangle, opts);

                        }

                    }

                    if (!string.IsNullOrEmpty(Caption)) {//Caption
                        // Reparenting runs on every paint, so the label follows the box if it
                        // moves to another container.
                        LabelCaption.Parent = this.Parent;
                        if (useLabelCaption) {
                            // When the label is not the child directly before the box, both are
                            // reordered so the label takes the box's former child index.
                            int indexAtual = this.Parent.Controls.GetChildIndex(this);
                            int indexLabel = this.Parent.Controls.GetChildIndex(LabelCaption);
                            if (indexAtual != (indexLabel + 1)) {
                                this.Parent.Controls.SetChildIndex(this, (indexAtual + 1));
                                this.Parent.Controls.SetChildIndex(LabelCaption, (indexAtual));
                            }
                            LabelCaption.Anchor = this.Anchor;
                            LabelCaption.AutoSize = true;
                            // The label's bottom edge meets the box's top edge; a box at Y 100
                            // with a 15-pixel label puts the label at Y 85.
                            LabelCaption.Location = new Point(this.Location.X, this.Location.Y - LabelCaption.Height);
                            LabelCaption.Visible = true;
                        } else {
                            LabelCaption.Visible = false;
                            // Paints on the parent, first clearing a 12-pixel strip above the box
                            // with the theme background, then drawing the caption into it.
                            using (Graphics g = this.Parent.CreateGraphics())
                            using (System.Drawing.StringFormat opts = new System.Drawing.StringFormat()) {
                                Rectangle rect = new Rectangle(this.Location.X, (this.Location.Y - 12), this.Width, 12);

                                g.SetClip(rect, System.Drawing.Drawing2D.CombineMode.Replace);
                                g.Clear(SiTheme.TemaAtual.BackgroundColor);
                                // Top margin is raised to at least 25, so 3 becomes 25 while 30
                                // stays.
                                this.Margin = new System.Windows.Forms.Padding(this.Margin.Left, (this.Margin.Top < 25 ? 25 : this.Margin.Top), this.Margin.Right, this.Margin.Bottom);
                                opts.Alignment = System.Drawing.StringAlignment.Near;
                                opts.LineAlignment = this.Multiline ? StringAlignment.Near : StringAlignment.Center;
                                g.DrawString(Caption,
                                              this.FontCaption,
                                              SystemBrushes.ControlText,
                                              rect, opts);
                            }
                        }

                    } else
                        LabelCaption.Visible = false;

                    break;
                default:
                    base.WndProc(ref m);
                    break;
            }
        }
        /// <summary>
        /// The label is a child of the parent, not of this box, so base disposal does not reach it
        /// and it is disposed here.
        /// </summary>
        protected override void Dispose(bool disposing) {

            base.Dispose(disposing);
            // Off the UI thread, disposal is sent to the label's thread; the IsDisposed check
            // avoids disposing it twice, for example after its parent has already disposed it.
            if (LabelCaption.InvokeRequired) {
                LabelCaption.BeginInvoke((MethodInvoker)delegate () {
                    if (!LabelCaption.IsDisposed) {
                        LabelCaption.Dispose();
                    }
                });

            } else {
                if (!LabelCaption.IsDisposed)
                    LabelCaption.Dispose();
            }
        }

    }
}
