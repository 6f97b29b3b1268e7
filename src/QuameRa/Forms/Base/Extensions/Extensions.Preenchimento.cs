/*
 * Copies data both ways between an object's public properties and the controls of a container,
 * pairing each property with the control that GetControl returns for the prefix plus the property
 * name. PreencherControles reads properties into controls, while PreencherPropriedades walks the
 * writable properties and hands each to PreencherPropertyInfo, which reads the control back into
 * the property. In both directions the concrete control type picks the conversion, and the
 * control's Tag string carries substring flags such as "NN", "long", "short", "cor", "F", "+" and
 * "TXT". When reading back, a TextBox's right alignment is what switches on numeric parsing. Both
 * public methods throw when the object is null.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Forms;
using QuameRa.Common.Extensions;
using QuameRa.Common.Funcoes;
using QuameRa.Forms.Base.Controles;
using QuameRa.Forms.Base.Funcoes;
using Teldavex.Controls;

namespace QuameRa.Forms.Base.Extensions
{
    public static partial class Extensions
    {
        /// <summary>
        /// Fills controls from obj: each readable property whose matching control exists gets its
        /// value converted for that control type, and properties with no matching control are
        /// passed over. Each property runs in its own try, so with continueOnError a failing
        /// property is skipped and the rest still fill; otherwise the first failure is rethrown and
        /// controls filled before it keep their new values.
        /// </summary>
        public static void PreencherControles(this Control ctrl, object obj, string prefixoObjeto = "campo", bool continueOnError = false)
        {
            if (obj != null)
            {
                PropertyInfo[] propriedades = obj.GetType().GetProperties();
                foreach (PropertyInfo pr in propriedades)
                {
                    // Write-only properties are skipped because GetValue below needs a getter.
                    if (pr.CanRead)
                        try
                        {
                            // The control key is prefix plus property name: with the default
                            // prefix, property Nome is looked up as "campoNome".
                            Control controleEncontrado = ctrl.GetControl(prefixoObjeto + pr.Name);
                            if (controleEncontrado != null && pr != null)
                            {
                                // An indexer property has no value without an index, so GetValue
                                // throws here and the exception goes to the catch at the end of
                                // the loop.
                                object valor = pr.GetValue(obj, null);
                                string format = "";
                                // Tag is read as a string of flags matched by substring, so a Tag
                                // of "short F" sets both the short and the F flag.
                                if (controleEncontrado.Tag != null) format = controleEncontrado.Tag.ToString();
                                if (controleEncontrado is Label)
                                {
                                    // A Tag containing "NN" leaves the label's text untouched;
                                    // otherwise a null value clears it.
                                    if (!format.Contains("NN"))
                                        ((Label)controleEncontrado).Text = valor != null ? valor.ToString() : null;
                                }
                                else if (controleEncontrado is MaskedTextBox)
                                {
                                    string sValor = valor != null ? valor.ToString() : null;
                                    if (pr.PropertyType == typeof(DateTime))
                                    {
                                        // For DateTime properties the value is round-tripped
                                        // through its string so that DateTime.MinValue shows as an
                                        // empty mask instead of a date; text TryParse cannot read
                                        // is shown as it is.
                                        if (DateTime.TryParse(sValor, out DateTime d))
                                        {
                                            ((MaskedTextBox)controleEncontrado).Text = d == DateTime.MinValue ? string.Empty : d.ToString();
                                        }
                                        else
                                        {
                                            ((MaskedTextBox)controleEncontrado).Text = sValor;
                                        }
                                    }
                                    else
                                    {
                                        ((MaskedTextBox)controleEncontrado).Text = sValor;
                                    }
                                }
                                else if (controleEncontrado is TextBox)
                                {
                                    string sValor = valor != null ? valor.ToString() : null;
                                    // Null or empty values clear the box, so none of the
                                    // conversions below ever runs on empty text.
                                    if (!string.IsNullOrEmpty(sValor))
                                    {
                                        // The check is on the full type name, so only DateTime
                                        // itself matches; a DateTime? property has a different
                                        // type name and is shown through its plain string.
                                        if (pr.PropertyType.ToString() == "System.DateTime")
                                        {
                                            // DateTime.Parse reads back the value's own ToString
                                            // under the current culture; default(DateTime) is
                                            // treated as no date and shows as an empty box.
                                            var d = DateTime.Parse(sValor);
                                            if (d == default(DateTime)) ((TextBox)controleEncontrado).Text = "";
                                            else
                                            {
                                                // "long" is tested before "short", so a Tag
                                                // containing both gives the long date form; with
                                                // neither flag the full date and time text is used.
                                                if (format.Contains("long")) ((TextBox)controleEncontrado).Text = d.ToLongDateString();
                                                else if (format.Contains("short")) ((TextBox)controleEncontrado).Text = d.ToShortDateString();
                                                else ((TextBox)controleEncontrado).Text = d.ToString();
                                            }
                                        }
                                        else
                                        {
                                            if (format.Contains("cor"))
                                            {
                                                // With the "cor" flag the text stays the raw string,
                                                // the back colour becomes the colour ToColor makes
                                                // of it, and GetForeColor picks black or white text
                                                // to contrast with it.
                                                Color cor = sValor.ToColor();
                                                ((TextBox)controleEncontrado).Text = sValor;
                                                ((TextBox)controleEncontrado).ForeColor = ColorFuncoes.GetForeColor(cor);
                                                ((TextBox)controleEncontrado).BackColor = cor;
                                            }
                                            else
                                            {

                                                if (((TextBox)controleEncontrado).TextAlign == HorizontalAlignment.Right)
                                                {
                                                    ((TextBox)controleEncontrado).Text = sValor;
                                                }
                                                else
                                                {
                                                    ((TextBox)controleEncontrado).Text = sValor;
                                                }
                                            }
                                        }
                                    }
                                    else ((TextBox)controleEncontrado).Text = "";
                                }
                                else if (controleEncontrado is RichTextBox)
                                {
                                    string sValor = valor != null ? valor.ToString() : null;
                                    if (!string.IsNullOrEmpty(sValor))
                                    {
                                        // RTF is loaded only when the Tag has "F" and the text
                                        // holds an RTF header; otherwise the same string is shown
                                        // as plain text, so RTF markup without the flag appears
                                        // literally.
                                        if (format.Contains("F") && sValor.Contains(@"{\rtf")) ((RichTextBox)controleEncontrado).Rtf = sValor;
                                        else ((RichTextBox)controleEncontrado).Text = sValor;
                                    }
                                    else ((RichTextBox)controleEncontrado).Text = "";
                                }
                                else if (controleEncontrado is ComboBox)
                                {
                                    // A null value clears the selection through SelectedIndex -1;
                                    // any other value, enum or not, is assigned as SelectedValue
                                    // to select the item with that value.
                                    if (valor != null)
                                    {
                                        if (valor.GetType().IsEnum)
                                        {
                                            ((ComboBox)controleEncontrado).SelectedValue = valor;
                                        }
                                        else ((ComboBox)controleEncontrado).SelectedValue = valor;
                                    }
                                    else
                                    {
                                        ((ComboBox)controleEncontrado).SelectedIndex = -1;
                                    }
                                }
                                else if (controleEncontrado is CheckBox)
                                {
                                    ((CheckBox)controleEncontrado).Checked = valor.ToBoolean(false);
                                }
                                else if (controleEncontrado is DateTimePicker datetime_picker)
                                {
                                    // The clamping below keeps Value inside MinDate and MaxDate,
                                    // since the DateTimePicker.Value setter throws
                                    // ArgumentOutOfRangeException outside that range.
                                    if (valor != null)
                                    {
                                        DateTime d = DateTime.Parse(valor.ToString());
                                        // default(DateTime) counts as no date: the picker shows
                                        // the current time and is unchecked, which only shows when
                                        // ShowCheckBox is on.
                                        if (d == default(DateTime))
                                        {
                                            datetime_picker.Value = DateTime.Now;
                                            datetime_picker.Checked = false;
                                        }
                                        else
                                        {
                                            if (datetime_picker.ShowCheckBox) datetime_picker.Checked = true;
                                            // A date past MaxDate becomes MaxDate and one before
                                            // MinDate becomes MinDate; the checkbox is ticked only
                                            // if the picker shows one.
                                            datetime_picker.Value = d > datetime_picker.MaxDate ? datetime_picker.MaxDate : d < datetime_picker.MinDate ? datetime_picker.MinDate : d;
                                        }
                                    }
                                    else
                                    {
                                        // A null value also leaves the picker unchecked, parked on
                                        // MinDate.
                                        datetime_picker.Value = datetime_picker.MinDate;
                                        datetime_picker.Checked = false;
                                    }
                                }
                                else if (controleEncontrado is RadioButton)
                                {
                                    ((RadioButton)controleEncontrado).Checked = valor == null ? format.Contains("+") : valor.ToBoolean(false);
                                }
                                else if (controleEncontrado is NumericUpDown)
                                {
                                    // A null value sets Minimum.
                                    if (valor != null)
                                    {
                                        // The value goes through decimal.Parse of its string and
                                        // is clamped, because NumericUpDown.Value rejects values
                                        // outside Minimum..Maximum: with range 0..100, "250"
                                        // becomes 100 and "-5" becomes 0.
                                        var d = decimal.Parse(valor.ToString());
                                        ((NumericUpDown)controleEncontrado).Value = d > ((NumericUpDown)controleEncontrado).Maximum ? ((NumericUpDown)controleEncontrado).Maximum : d < ((NumericUpDown)controleEncontrado).Minimum ? ((NumericUpDown)controleEncontrado).Minimum : d;
                                    }
                                    else
                                    {
                                        ((NumericUpDown)controleEncontrado).Value = ((NumericUpDown)controleEncontrado).Minimum;
                                    }
                                }
                                else if (controleEncontrado is SiPictureBox)
                                {
                                    try
                                    {
                                        // A byte array is handed to bImagem, null clears Imagem,
                                        // and any exception in this branch also clears Imagem
                                        // instead of reaching the outer catch.
                                        if (valor != null && !valor.Equals(new byte[0])) ((SiPictureBox)controleEncontrado).bImagem = (byte[])valor;
                                        else ((SiPictureBox)controleEncontrado).Imagem = null;
                                    }
                                    catch { ((SiPictureBox)controleEncontrado).Imagem = null; }
                                }
                                else if (controleEncontrado is PictureBox)
                                {
                                    try
                                    {
                                        // Same pattern for a plain PictureBox: the bytes go
                                        // through the ToImage extension, and null or any failure
                                        // leaves no image.
                                        if (valor != null && !valor.Equals(new byte[0])) ((PictureBox)controleEncontrado).Image = ((byte[])valor).ToImage();
                                        else ((PictureBox)controleEncontrado).Image = null;
                                    }
                                    catch { ((PictureBox)controleEncontrado).Image = null; }
                                }
                                else if (controleEncontrado is DataGridView)
                                {
                                    ((DataGridView)controleEncontrado).DataSource = valor;
                                }
                                else if (controleEncontrado is TrackBar)
                                {
                                    // The parsed int is clamped with Max then Min because
                                    // TrackBar.Value throws outside Minimum..Maximum: with range
                                    // 0..10, 15 gives Min(Max(15, 0), 10) = 10 and -3 gives 0.
                                    // int.Parse throws for non-integer text, which lands in the
                                    // outer catch.
                                    if (valor != null) ((TrackBar)controleEncontrado).Value = Math.Min(Math.Max(int.Parse(valor.ToString()), ((TrackBar)controleEncontrado).Minimum), ((TrackBar)controleEncontrado).Maximum);
                                    else ((TrackBar)controleEncontrado).Value = ((TrackBar)controleEncontrado).Minimum;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // With continueOnError the exception is dropped and the loop moves on
                            // to the next property.
                            if (!continueOnError)
                                throw ex;
                        }
                }
            }
            else
                throw new Exception("Objeto nulo. Impossível preencher controles.");
        }

        /// <summary>
        /// Reads controls back into obj, handing each writable property to PreencherPropertyInfo in
        /// GetProperties order. There is no try here, so the first conversion that throws ends the
        /// call, with earlier properties already written.
        /// </summary>
        public static void PreencherPropriedades(this Control ctrl, object obj, string prefixoComparacao = "campo")
        {
            if (obj != null)
            {
                PropertyInfo[] propriedades = obj.GetType().GetProperties();
                foreach (PropertyInfo pr in propriedades)
                {
                    if (pr.CanWrite)
                    {
                        PreencherPropertyInfo(ctrl, pr, obj, prefixoComparacao);
                    }
                }
            }
            else
                throw new Exception("Objeto nulo. Impossível preencher propriedades.");
        }
        /// <summary>
        /// Converts one control's content into property pr of obj. A failed TryParse leaves a
        /// non-nullable property unchanged and sets a nullable one to null.
        /// </summary>
        private static void PreencherPropertyInfo(Control ctrl, PropertyInfo pr, object obj, string prefixoComparacao = "campo")
        {
            Control controleEncontrado = ctrl.GetControl(prefixoComparacao + pr.Name);
            string tag = "";
            if (controleEncontrado != null)
            {

                // The Tag flags read on the way back are "F" for RichTextBox and "TXT" for
                // ComboBox.
                if (controleEncontrado.Tag != null) tag = controleEncontrado.Tag.ToString();
                if (controleEncontrado != null)
                {
                    if (controleEncontrado is Label)
                    {
                        // Label text is parsed for decimal, int, long, long? and double, and any
                        // other type gets the raw text, so SetValue throws for a type a string
                        // cannot be assigned to. A Label showing "abc" leaves an int property as
                        // it was but sets a long? property to null.
                        if (pr.PropertyType == typeof(decimal)) { if (decimal.TryParse(((Label)controleEncontrado).Text, out decimal d)) { pr.SetValue(obj, d, null); } }
                        else if (pr.PropertyType == typeof(int)) { if (int.TryParse(((Label)controleEncontrado).Text, out int d)) { pr.SetValue(obj, d, null); } }
                        else if (pr.PropertyType == typeof(long)) { if (long.TryParse(((Label)controleEncontrado).Text, out long d)) { pr.SetValue(obj, d, null); } }
                        else if (pr.PropertyType == typeof(long?)) { if (long.TryParse(((Label)controleEncontrado).Text, out long d)) { pr.SetValue(obj, d, null); } else pr.SetValue(obj, null, null); }
                        else if (pr.PropertyType == typeof(double)) { if (double.TryParse(((Label)controleEncontrado).Text, out double d)) { pr.SetValue(obj, d, null); } }
                        else pr.SetValue(obj, ((Label)controleEncontrado).Text, null);
                    }
                    else if (controleEncontrado is MaskedTextBox)
                    {
                        // Only DateTime, long? and int? are converted; every other property type
                        // gets the Text as it is, and the nullable ones become null when the text
                        // does not parse.
                        if (pr.PropertyType == typeof(DateTime))
                        {
                            // Slashes and underscores are stripped and the rest trimmed, so an
                            // untouched date mask has length 0 and stores default(DateTime).
                            if (((MaskedTextBox)controleEncontrado).Text.Replace("/", "").Replace("_", "").Trim().Length > 0)
                            {
                                string data = ((MaskedTextBox)controleEncontrado).Text;
                                // Text exactly "0" also stores default(DateTime); any other text
                                // left, even a half-typed date, reaches DateTime.Parse, which
                                // throws FormatException for text it cannot read.
                                if (string.IsNullOrEmpty(data) || data == "0") pr.SetValue(obj, default(DateTime), null);
                                else pr.SetValue(obj, DateTime.Parse(data), null);
                            }
                            else pr.SetValue(obj, default(DateTime), null);
                        }
                        else if (pr.PropertyType == typeof(long?)) { if (long.TryParse(((MaskedTextBox)controleEncontrado).Text, out long d)) { pr.SetValue(obj, d, null); } else { pr.SetValue(obj, null, null); } }
                        else if (pr.PropertyType == typeof(int?)) { if (int.TryParse(((MaskedTextBox)controleEncontrado).Text, out int d)) { pr.SetValue(obj, d, null); } else { pr.SetValue(obj, null, null); } }
                        else pr.SetValue(obj, ((MaskedTextBox)controleEncontrado).Text, null);
                    }
                    else if (controleEncontrado is TextBox)
                        if (((TextBox)controleEncontrado).TextAlign == HorizontalAlignment.Right)
                        {
                            // A right-aligned TextBox is treated as a numeric or date field:
                            // non-string properties are parsed by type below, while a string
                            // property still takes the raw text.
                            if (pr.PropertyType.FullName != "System.String")
                            {
                                // Same TryParse rule as for labels: with text "12.5" an int
                                // property keeps its old value and an int? property becomes null,
                                // because integer parsing accepts no decimal point.
                                if (pr.PropertyType == typeof(long)) { if (long.TryParse(((TextBox)controleEncontrado).Text, out long d)) { pr.SetValue(obj, d, null); } }
                                else if (pr.PropertyType == typeof(long?)) { if (long.TryParse(((TextBox)controleEncontrado).Text, out long d)) { pr.SetValue(obj, d, null); } else pr.SetValue(obj, null, null); }
                                else if (pr.PropertyType == typeof(float)) { if (float.TryParse(((TextBox)controleEncontrado).Text, out float d)) { pr.SetValue(obj, d, null); } }
                                else if (pr.PropertyType == typeof(decimal)) { if (decimal.TryParse(((TextBox)controleEncontrado).Text, out decimal d)) { pr.SetValue(obj, d, null); } }
                                else if (pr.PropertyType == typeof(int)) { if (int.TryParse(((TextBox)controleEncontrado).Text, out int d)) { pr.SetValue(obj, d, null); } }
                                else if (pr.PropertyType == typeof(int?)) { if (int.TryParse(((TextBox)controleEncontrado).Text, out int d)) { pr.SetValue(obj, d, null); } else pr.SetValue(obj, null, null); }
                                else if (pr.PropertyType == typeof(double)) { if (double.TryParse(((TextBox)controleEncontrado).Text, out double d)) { pr.SetValue(obj, d, null); } }
                                else if (pr.PropertyType == typeof(char)) pr.SetValue(obj, ((!string.IsNullOrEmpty(((TextBox)controleEncontrado).Text.Trim())) ? ((TextBox)controleEncontrado).Text[0] : '\0'), null);
                                else if (pr.PropertyType == typeof(DateTime))
                                {
                                    string data = ((TextBox)controleEncontrado).Text;
                                    // Empty text or "0" stores default(DateTime); anything else
                                    // must parse, or DateTime.Parse throws.
                                    if (string.IsNullOrEmpty(data) || data == "0") pr.SetValue(obj, default(DateTime), null);
                                    else pr.SetValue(obj, DateTime.Parse(data), null);
                                }
                                else pr.SetValue(obj, ((TextBox)controleEncontrado).Text, null);
                            }
                            else pr.SetValue(obj, ((TextBox)controleEncontrado).Text, null);
                        }
                        else
                        {
                            // Left-aligned boxes store text only: a char property gets the first
                            // untrimmed character (" x" stores a space, blank text stores '\0'),
                            // and every other type gets the string, so a non-string property here
                            // makes SetValue throw.
                            if (pr.PropertyType == typeof(char)) pr.SetValue(obj, ((!string.IsNullOrEmpty(((TextBox)controleEncontrado).Text.Trim())) ? ((TextBox)controleEncontrado).Text[0] : '\0'), null);
                            else pr.SetValue(obj, ((TextBox)controleEncontrado).Text, null);
                        }
                    else if (controleEncontrado is RichTextBox)
                    {
                        if (tag.Contains("F"))
                        {
                            // With the "F" flag the RTF markup is stored, or null when the visible
                            // text is blank or whitespace; without the flag only the plain Text is
                            // stored.
                            if (!string.IsNullOrEmpty(((RichTextBox)controleEncontrado).Text.Trim())) pr.SetValue(obj, ((RichTextBox)controleEncontrado).Rtf, null);
                            else pr.SetValue(obj, null, null);
                        }
                        else pr.SetValue(obj, ((RichTextBox)controleEncontrado).Text, null);
                    }
                    else if (controleEncontrado is ComboBox)
                    {
                        // Without a DataSource only string properties are written, from the typed
                        // Text; other property types keep their values.
                        if (((ComboBox)controleEncontrado).DataSource == null) { if (pr.PropertyType == typeof(string)) pr.SetValue(obj, ((ComboBox)controleEncontrado).Text, null); }
                        else
                        {
                            // && binds tighter than ||, so the test is Simple style, or DropDown
                            // style with a "TXT" tag; both store the typed Text.
                            if (((ComboBox)controleEncontrado).DropDownStyle == ComboBoxStyle.Simple || tag.Contains("TXT") && ((ComboBox)controleEncontrado).DropDownStyle == ComboBoxStyle.DropDown) pr.SetValue(obj, controleEncontrado.Text, null);
                            else if (((ComboBox)controleEncontrado).DropDownStyle == ComboBoxStyle.DropDown && ((ComboBox)controleEncontrado).SelectedValue == null && !string.IsNullOrEmpty(((ComboBox)controleEncontrado).Text))
                            {
                                // A DropDown box with no selected item but with typed text also
                                // stores that text, so free entry is kept rather than an empty
                                // value.
                                pr.SetValue(obj, controleEncontrado.Text, null);
                            }
                            else
                            {
                                // Otherwise the SelectedValue's string is used, "" when nothing is
                                // selected.
                                string valor = ((ComboBox)controleEncontrado).SelectedValue == null ? "" : ((ComboBox)controleEncontrado).SelectedValue.ToString();
                                // An int keeps its value on failure, a long? becomes null, an enum
                                // parses by name or numeric string (a SelectedValue of 2 becomes
                                // the enum value 2), and any other type gets the string.
                                if (pr.PropertyType == typeof(int)) { if (int.TryParse(valor, out int d)) { pr.SetValue(obj, d, null); } }
                                else if (pr.PropertyType == typeof(long?)) { if (long.TryParse(valor, out long l)) { pr.SetValue(obj, l, null); } else pr.SetValue(obj, null, null); }
                                else if (pr.PropertyType.IsEnum)
                                {
                                    // An empty value leaves the enum property untouched;
                                    // Enum.Parse throws for text that is neither a member name nor
                                    // a number.
                                    if (valor != "") pr.SetValue(obj, Enum.Parse(pr.PropertyType, valor));
                                }
                                else { pr.SetValue(obj, valor, null); }
                            }
                        }
                    }
                    else if (controleEncontrado is CheckBox) pr.SetValue(obj, ((CheckBox)controleEncontrado).Checked, null);
                    else if (controleEncontrado is DateTimePicker)
                    {
                        if (((DateTimePicker)controleEncontrado).ShowCheckBox)
                        {
                            // With ShowCheckBox on, an unticked picker stores null; on a
                            // non-nullable DateTime property reflection turns that null into
                            // default(DateTime).
                            if (((DateTimePicker)controleEncontrado).Checked) pr.SetValue(obj, ((DateTimePicker)controleEncontrado).Value, null);
                            else pr.SetValue(obj, null, null);
                        }
                        else pr.SetValue(obj, ((DateTimePicker)controleEncontrado).Value, null);
                    }
                    else if (controleEncontrado is RadioButton) pr.SetValue(obj, ((RadioButton)controleEncontrado).Checked, null);
                    else if (controleEncontrado is NumericUpDown)
                    {
                        // The decimal Value is cast to the property type: casts to long and int
                        // drop the fraction (2.7 becomes 2) and throw OverflowException past the
                        // target range, and unlisted types get the value's string.
                        if (pr.PropertyType == typeof(long)) pr.SetValue(obj, (long)((NumericUpDown)controleEncontrado).Value, null);
                        else if (pr.PropertyType == typeof(float)) pr.SetValue(obj, (float)((NumericUpDown)controleEncontrado).Value, null);
                        else if (pr.PropertyType == typeof(int)) pr.SetValue(obj, (int)((NumericUpDown)controleEncontrado).Value, null);
                        else if (pr.PropertyType == typeof(double)) pr.SetValue(obj, (double)((NumericUpDown)controleEncontrado).Value, null);
                        else if (pr.PropertyType == typeof(decimal)) pr.SetValue(obj, ((NumericUpDown)controleEncontrado).Value, null);
                        else pr.SetValue(obj, ((NumericUpDown)controleEncontrado).Value.ToString(), null);
                    }
                    else if (controleEncontrado is PictureBox)
                    {
                        // An empty picture stores an empty byte array rather than null; otherwise
                        // the image goes through the ToBytes extension.
                        if (((PictureBox)controleEncontrado).Image != null) pr.SetValue(obj, ((PictureBox)controleEncontrado).Image.ToBytes(), null);
                        else pr.SetValue(obj, new byte[] { }, null);
                    }
                    else if (controleEncontrado is SiPictureBox)
                    {
                        // SiPictureBox stores its bImagem bytes when Imagem is set, and an empty
                        // array otherwise.
                        if (((SiPictureBox)controleEncontrado).Imagem != null) pr.SetValue(obj, ((SiPictureBox)controleEncontrado).bImagem, null);
                        else pr.SetValue(obj, new byte[] { }, null);
                    }
                    else if (controleEncontrado is DataGridView)
                    {
                        // A grid without a DataSource stores null.
                        if (((DataGridView)controleEncontrado).DataSource != null)
                        {
                            // Generic property types receive the source object itself, shared with
                            // the grid; any other type gets a Copy of the source cast to
                            // DataTable, a separate snapshot, and that cast throws if the source
                            // is not a DataTable.
                            if (pr.PropertyType.IsGenericType)
                            {
                                // A GroupingSource is unwrapped so the property gets the data it
                                // groups, not the wrapper.
                                if (((DataGridView)controleEncontrado).DataSource is GroupingSource)
                                    pr.SetValue(obj, ((GroupingSource)((DataGridView)controleEncontrado).DataSource).DataSource, null);
                                else
                                    pr.SetValue(obj, ((DataGridView)controleEncontrado).DataSource, null);

                            }
                            else pr.SetValue(obj, ((DataTable)((DataGridView)controleEncontrado).DataSource).Copy(), null);
                        }
                        else pr.SetValue(obj, null, null);
                    }
                    else if (controleEncontrado is TrackBar)
                    {
                        // TrackBar's int Value is converted to the property type, and unlisted
                        // types get its string.
                        if (pr.PropertyType == typeof(int)) pr.SetValue(obj, ((TrackBar)controleEncontrado).Value, null);
                        else if (pr.PropertyType == typeof(decimal)) pr.SetValue(obj, (decimal)((TrackBar)controleEncontrado).Value, null);
                        else if (pr.PropertyType == typeof(float)) pr.SetValue(obj, (float)((TrackBar)controleEncontrado).Value, null);
                        else if (pr.PropertyType == typeof(long)) pr.SetValue(obj, (long)((TrackBar)controleEncontrado).Value, null);
                        else if (pr.PropertyType == typeof(double)) pr.SetValue(obj, (double)((TrackBar)controleEncontrado).Value, null);
                        else pr.SetValue(obj, ((TrackBar)controleEncontrado).Value.ToString(), null);
                    }
                }
            }
            else
            {
                // No matching control: string properties are blanked and DateTime ones reset to
                // default, while every other type keeps its value.
                if (pr.PropertyType == typeof(string))
                {
                    pr.SetValue(obj, "", null);
                }
                else if (pr.PropertyType == typeof(DateTime)) pr.SetValue(obj, default(DateTime), null);
            }
        }

    }
}
