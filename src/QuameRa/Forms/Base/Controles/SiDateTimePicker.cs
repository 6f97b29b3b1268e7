/*
 * A DateTimePicker that takes its background from the current theme according to focus, enabled
 * state and Obrigatorio, and shows a caption above itself. The caption is handled on every
 * WM_PAINT: either as a sibling Label placed just above the picker in the parent, or as text
 * painted straight onto the parent. When TabEnter is set, Ctrl+Enter moves focus to the next or
 * previous control. Disposing the picker also disposes the caption label.
 */
using QuameRa.Forms.Base.Theme;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace QuameRa.Forms.Base.Controles
{
   public class SiDateTimePicker : DateTimePicker, ISiInputControl
   {
      public const Int32 WM_PAINT = 0x000F;
      /// <summary>
      /// Read on each paint: true shows the caption through LabelCaption, false paints it onto the
      /// parent and hides the label.
      /// </summary>
      public bool useLabelCaption = true;
      /// <summary>
      /// The label gets no parent here; the first paint with a non-empty Caption attaches it to the
      /// picker's parent.
      /// </summary>
      public Label LabelCaption { get; set; } = new Label();

      public SiDateTimePicker()
      {
         this.SuspendLayout();
         this.Enter += new EventHandler(this.SiDateTimePicker_Enter);
         this.Leave += new EventHandler(this.SiDateTimePicker_Leave);
         this.EnabledChanged += new EventHandler(this.SiDateTimePicker_EnabledChanged);
         this.KeyDown += new KeyEventHandler(this.SiDateTimePicker_KeyDown);
         this.ResumeLayout(false);

         // Showing or hiding the picker shows or hides the caption label with it.
         this.VisibleChanged += Control_VisibleChanged;
      }
      private void Control_VisibleChanged(object sender, EventArgs e)
      {
         LabelCaption.Visible = this.Visible;
      }
      public void SetBackGroundColor()
      {
         // Enabled is tested first, so a disabled required field gets the warning cream color, not
         // the success cream color.
         if (!Enabled)
            BackColor = SiTheme.TemaAtual.WarningCreamColor;
         else if (Obrigatorio)
            BackColor = SiTheme.TemaAtual.SucessCreamColor;
         else
            BackColor = SiTheme.TemaAtual.BackgroundColor;
      }

      private void SiDateTimePicker_Leave(object sender, EventArgs e)
      {
         SetBackGroundColor();
      }

      private void SiDateTimePicker_EnabledChanged(object sender, EventArgs e)
      {
         SetBackGroundColor();
      }
      private void SiDateTimePicker_KeyDown(object sender, KeyEventArgs e)
      {
         // Plain Enter is left to the control; only Ctrl+Enter moves focus, and adding Shift
         // reverses the direction.
         if (e.KeyCode == Keys.Return && TabEnter)
         {
            if (e.Control)
            {
               e.SuppressKeyPress = true;
               FindForm().SelectNextControl(this, !e.Shift, true, true, true);
            }
         }
      }
      /// <summary>
      /// Focus uses stronger theme colors than SetBackGroundColor; Leave restores the resting
      /// color.
      /// </summary>
      private void SiDateTimePicker_Enter(object sender, EventArgs e)
      {
         if (!Enabled)
            BackColor = SiTheme.TemaAtual.WarningColor;
         else
            BackColor = SiTheme.TemaAtual.PrimaryCreamColor;
      }

      public string Caption
      {
         get
         {
            return LabelCaption.Text;
         }
         set
         {
            LabelCaption.Text = value;
         }
      }

      public Font FontCaption
      {
         get
         {
            return LabelCaption.Font;
         }
         set
         {
            LabelCaption.Font = value;
         }
      }

      public bool Obrigatorio { get; set; }
      public bool TabEnter { get; set; }
      public String Description { get; set; }
      public String SValue
      {
         get
         {
            // Uses DateTime's default string form, so the text follows the current culture.
            return Value.ToString();
         }
      }

      protected override void WndProc(ref Message m)
      {
         switch (m.Msg)
         {
            case WM_PAINT:
               Invalidate();
               base.WndProc(ref m);

               // An empty or null Caption hides the label and draws nothing.
               if (!string.IsNullOrEmpty(Caption))
               {
                  LabelCaption.Parent = Parent;
                  if (useLabelCaption)
                  {
                     int DataIndex = Parent.Controls.GetChildIndex(this);
                     int LabelIndex = Parent.Controls.GetChildIndex(LabelCaption);
                     // The picker and label are moved in the parent's child order only when the
                     // picker's index is not the label's index plus one.
                     if (DataIndex != LabelIndex + 1)
                     {
                        Parent.Controls.SetChildIndex(this, DataIndex + 1);
                        Parent.Controls.SetChildIndex(LabelCaption, DataIndex);
                     }
                     LabelCaption.Anchor = Anchor;
                     LabelCaption.AutoSize = true;
                     // Same X as the picker, with the label's bottom edge on the picker's top
                     // edge.
                     LabelCaption.Location = new Point(Location.X, Location.Y - LabelCaption.Height);
                     LabelCaption.Visible = true;
                  }
                  else
                  {
                     LabelCaption.Visible = false;
                     using (Graphics g = Parent.CreateGraphics())
                     using (StringFormat stringFormat = new StringFormat())
                     {
                        // A 12-pixel strip just above the picker, in parent coordinates, is
                        // cleared to the theme background and the caption is drawn inside it.
                        Rectangle r = new Rectangle(Location.X, Location.Y - 12, Width, 12);
                        g.SetClip(r, CombineMode.Replace);
                        g.Clear(SiTheme.TemaAtual.BackgroundColor);
                        // Top margin becomes at least 25 so layout leaves room for the caption: a
                        // top of 3 becomes 25, a top of 30 stays 30.
                        Margin = new Padding(Margin.Left, Margin.Top < 25 ? 25 : Margin.Top, Margin.Right, Margin.Bottom);
                        stringFormat.Alignment = StringAlignment.Near;
                        stringFormat.LineAlignment = StringAlignment.Near;
                        g.DrawString(Caption, FontCaption, SystemBrushes.ControlText, r, stringFormat);
                     }
                  }
               }
               else
                  LabelCaption.Visible = false;
               // Returning skips the base.WndProc call below, because this message was already
               // passed to the base.
               return;
         }
         base.WndProc(ref m);
      }
      protected override void Dispose(bool disposing)
      {
         base.Dispose(disposing);
         // The label is disposed after the base, whatever the value of disposing.
         LabelCaption.Dispose();
      }
   }
}
