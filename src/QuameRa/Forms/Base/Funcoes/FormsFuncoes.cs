/*
 * Extension methods for Windows Forms control trees. GetControl looks up a control by name
 * anywhere beneath a parent, and ClearControl resets every input beneath a parent to an empty or
 * default state, with numeric boxes going to 0 clamped into their range. ClearControl is steered
 * by markers in each control's Tag text: "[skip]" leaves a control and its children alone, "+"
 * sets checked states, "*" selects the first item of a drop-down list, and "clear" is required
 * before labels and grids are emptied.
 */
using System;
using System.Data;
using System.Linq;

namespace QuameRa.Forms.Base.Funcoes
{
    public static class FormsFuncoes
    {
        public static System.Windows.Forms.Control GetControl(this System.Windows.Forms.Control c, String nome)
        {
            // Find with true searches the whole subtree by Name and returns every match; the first
            // one is returned.
            System.Windows.Forms.Control[] cs = c.Controls.Find(nome, true);
            if (cs.Length > 0)
            {
                return cs.First();
            }
            else
            {
                System.Windows.Forms.Control ct = c.Controls[nome];
                if (ct == null)
                {
                    // Depth-first walk that stops at the first control whose Name equals nome
                    // exactly, and leaves ct null when the tree has no such control.
                    foreach (System.Windows.Forms.Control sc in c.Controls)
                    {
                        if (ct == null)
                        {
                            if (sc.Name == nome)
                                ct = sc;
                            else
                                if (sc.HasChildren)
                                ct = GetControl(sc, nome);
                            else
                                ct = null;
                        }
                        else
                            break;
                    }
                }
                return ct;
            }
        }

        public static void ClearControl(this System.Windows.Forms.Control ctrl)
        {
            foreach (System.Windows.Forms.Control cc in ctrl.Controls)
            {
                // Tag is turned into text and tested with Contains, so a marker counts anywhere in
                // it; a null Tag becomes empty and matches no marker.
                String tag = (cc.Tag == null ? "" : cc.Tag.ToString());
                if (tag.Contains("[skip]"))
                    continue;
                else if (cc is System.Windows.Forms.TextBox)
                {
                    ((System.Windows.Forms.TextBox)cc).Text = "";
                }
                else if (cc is System.Windows.Forms.RichTextBox)
                {
                    ((System.Windows.Forms.RichTextBox)cc).Text = "";
                }
                else if (cc is System.Windows.Forms.ComboBox)
                {
                    // Editable combos only lose their text. A DropDownList combo selects item 0
                    // when the Tag has "*" and there are items; otherwise it selects nothing.
                    if (((System.Windows.Forms.ComboBox)cc).DropDownStyle == System.Windows.Forms.ComboBoxStyle.DropDown || ((System.Windows.Forms.ComboBox)cc).DropDownStyle == System.Windows.Forms.ComboBoxStyle.Simple)
                        ((System.Windows.Forms.ComboBox)cc).Text = "";
                    else
                        if (tag.Contains("*") && ((System.Windows.Forms.ComboBox)cc).Items.Count > 0)
                        ((System.Windows.Forms.ComboBox)cc).SelectedIndex = 0;
                    else
                        ((System.Windows.Forms.ComboBox)cc).SelectedIndex = -1;
                }
                else if (cc is System.Windows.Forms.CheckBox)
                {
                    ((System.Windows.Forms.CheckBox)cc).Checked = tag.Contains("+");
                }
                else if (cc is System.Windows.Forms.RadioButton)
                {
                    ((System.Windows.Forms.RadioButton)cc).Checked = tag.Contains("+");
                }
                else if (cc is System.Windows.Forms.DateTimePicker)
                {
                    ((System.Windows.Forms.DateTimePicker)cc).Value =
                        DateTime.Now.Date < ((System.Windows.Forms.DateTimePicker)cc).MinDate ? ((System.Windows.Forms.DateTimePicker)cc).MinDate :
                            DateTime.Now.Date > ((System.Windows.Forms.DateTimePicker)cc).MaxDate ? ((System.Windows.Forms.DateTimePicker)cc).MaxDate : DateTime.Now.Date;
                    // Checked is only touched when the picker shows its check box. The value above
                    // is today's date clamped into MinDate..MaxDate, so a MinDate in the future
                    // becomes the value.
                    if (((System.Windows.Forms.DateTimePicker)cc).ShowCheckBox)
                        ((System.Windows.Forms.DateTimePicker)cc).Checked = tag.Contains("+");
                }
                else if (cc is System.Windows.Forms.NumericUpDown)
                {
                    ((System.Windows.Forms.NumericUpDown)cc).Value =
                        0 < ((System.Windows.Forms.NumericUpDown)cc).Minimum ? ((System.Windows.Forms.NumericUpDown)cc).Minimum :
                            0 > ((System.Windows.Forms.NumericUpDown)cc).Maximum ? ((System.Windows.Forms.NumericUpDown)cc).Maximum : 0;
                }
                else if (cc is System.Windows.Forms.PictureBox)
                {
                    ((System.Windows.Forms.PictureBox)cc).Image = null;
                }
                else if (cc is System.Windows.Forms.MaskedTextBox)
                {
                    ((System.Windows.Forms.MaskedTextBox)cc).Text = "";
                }
                else if (cc is System.Windows.Forms.Label)
                {
                    if (tag.Contains("clear"))
                    {
                        ((System.Windows.Forms.Label)cc).Text = "";
                    }
                }
                else if (cc is System.Windows.Forms.DataGridView)
                {
                    if (tag.Contains("clear"))
                    {
                        // Only a DataTable data source is emptied: its rows are removed in place
                        // and the same table is bound again. Other sources and unmarked grids are
                        // left as they are.
                        if (((System.Windows.Forms.DataGridView)cc).DataSource is System.Data.DataTable)
                        {
                            DataTable dg = (System.Data.DataTable)((System.Windows.Forms.DataGridView)cc).DataSource;
                            if (dg != null)
                            {
                                if (dg.Rows.Count > 0)
                                    dg.Rows.Clear();
                                ((System.Windows.Forms.DataGridView)cc).DataSource = dg;
                            }
                        }
                    }
                }
                else if (cc is System.Windows.Forms.TrackBar)
                    ((System.Windows.Forms.TrackBar)cc).Value = ((System.Windows.Forms.TrackBar)cc).Minimum;
                else if (cc is Controles.SiFileInput)
                {
                    ((Controles.SiFileInput)cc).LimparArquivo();
                }
                else if (cc is Controles.SiPictureBox)
                {
                    ((Controles.SiPictureBox)cc).Imagem = null;
                }
                else if (cc.HasChildren)
                {
                    // Recursion happens only for controls that matched none of the types above, so
                    // a handled control such as a grid, SiFileInput or SiPictureBox is reset as
                    // one unit and its children are not visited.
                    cc.ClearControl();
                }
            }
        }
    }
}
