/*
 * Tests exercise the QuameRa WinForms controls and the extension methods, checking colours, focus
 * moves, validation dialogs, file and URL loading, image editing and value conversions. Each test
 * builds its own form, inside Ui.Run where it touches controls, and reaches protected handlers
 * through the reflection helpers Raise and Call. MessageBoxes answers modal boxes and other
 * dialogs from a timer, so code that would block on a dialog can run to the end while the test
 * records what was shown. Tests that read or write files rely on Store.Data and Store.Url, and the
 * constructor calls Store.Start first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using QuameRa.Common.Extensions;
using QuameRa.Forms.Base;
using QuameRa.Forms.Base.Controles;
using QuameRa.Forms.Base.Extensions;
using QuameRa.Forms.Base.Funcoes;
using QuameRa.Forms.Base.Theme;
using WooManager.Enums;
using Xunit;

namespace WooManager.Tests
{
    public class QuameRaTests
    {
        /// <summary>
        /// xUnit creates a new instance of the class for every [Fact], so Store.Start runs before
        /// each test.
        /// </summary>
        public QuameRaTests() => Store.Start();

        /// <summary>
        /// Looks up a non-public instance method whose single parameter has exactly the runtime
        /// type of e, then invokes it. Passing a KeyEventArgs therefore reaches the inherited
        /// protected OnKeyDown. If no method matches, GetMethod returns null and the Invoke call
        /// throws.
        /// </summary>
        private static void Raise(Control c, string method, EventArgs e) =>
            c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });

        /// <summary>
        /// Finds the method by name alone, public or not, so an overloaded name throws
        /// AmbiguousMatchException. Click handlers are called with (null, EventArgs.Empty) as
        /// sender and arguments.
        /// </summary>
        private static void Call(object o, string method, params object[] args) =>
            o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);

        /// <summary>Answers every message box that opens while it runs with its default button, keeping their texts.</summary>
        private sealed class MessageBoxes : IDisposable
        {
            /// <summary>
            /// Each entry joins the Text of the box's child controls with spaces, then adds the
            /// window caption. Tests check these entries by count or by substring.
            /// </summary>
            public readonly List<string> Texts = new List<string>();
            /// <summary>
            /// This is the System.Windows.Forms timer, so Tick runs on the creating thread's
            /// message loop. That includes the modal loop of an open message box, which lets it
            /// close boxes that block the code that showed them.
            /// </summary>
            private readonly Timer timer = new Timer { Interval = 200 };

            /// <summary>
            /// other receives every non-message-box form that is open at each tick, including ones
            /// it has already handled. Callers therefore check type and Visible themselves.
            /// </summary>
            public MessageBoxes(Action<Form> other = null)
            {
                timer.Tick += (s, e) =>
                {
                    // The open forms are copied to a list first, because closing a form changes
                    // Application.OpenForms while it is being iterated.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                        if (f.GetType().Name.Contains("MessageBox"))
                        {
                            Texts.Add(string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text)) + " " + f.Text);
                            // Clicking the focused button returns the box's default button. That
                            // is why a YesNo box with Button2 as default yields No.
                            if (f.ActiveControl is IButtonControl focado)
                                focado.PerformClick();
                            else
                            {
                                // If no button has focus, the box is closed as OK.
                                f.DialogResult = DialogResult.OK;
                                f.Close();
                            }
                        }
                        else if (other != null)
                            try { other(f); } catch { f.Close(); throw; }
                };
                // Ticking begins at construction and continues until Dispose.
                timer.Start();
            }

            /// <summary>
            /// Disposing only stops the timer, and Texts stays readable afterwards for assertions.
            /// </summary>
            public void Dispose() => timer.Dispose();
        }

        [Fact]
        public void SiControlsCaptionPlaceholderStateColoursCharTypeAndEnter()
        {
            Ui.Run(() =>
            {
                using (var form = new Form())
                {
                    var nome = new SiTextBox { Caption = "Nome", PlaceHolder = "Digite", Location = new Point(10, 40), CharType = TextType.OnlyLetters };
                    var qtd = new SiNumericUpDown { Location = new Point(10, 90) };
                    var mask = new SiMaskedTextBox { Location = new Point(10, 140) };
                    var data = new SiDateTimePicker { Location = new Point(10, 190) };
                    var combo = new SiComboBox { Location = new Point(10, 240) };
                    var grade = new SiDataGridView();
                    form.Controls.AddRange(new Control[] { nome, qtd, mask, data, combo, new SiCheckBox(), new SiRadioButton(), grade });
                    form.Show();
                    // DoEvents lets pending messages run before the caption position is measured.
                    Application.DoEvents();
                    nome.Refresh();
                    // The caption label lives in the text box's parent and sits directly above the
                    // box: its Top equals the box's Top minus the label's Height.
                    Assert.Same(form, nome.LabelCaption.Parent);
                    Assert.Equal(nome.Top - nome.LabelCaption.Height, nome.LabelCaption.Top);

                    var theme = SiTheme.TemaAtual;
                    // The same colour rules are checked on three types. Required gives
                    // SucessCreamColor, ReadOnly overrides required with WarningCreamColor, and
                    // neither gives BackgroundColor. ReadOnly is set by reflection so one loop
                    // covers all three types.
                    foreach (Control c in new Control[] { nome, qtd, mask })
                    {
                        var si = (ISiInputControl)c;
                        si.Obrigatorio = true;
                        si.SetBackGroundColor();
                        Assert.Equal(theme.SucessCreamColor, c.BackColor);
                        c.GetType().GetProperty("ReadOnly").SetValue(c, true);
                        si.SetBackGroundColor();
                        Assert.Equal(theme.WarningCreamColor, c.BackColor);
                        c.GetType().GetProperty("ReadOnly").SetValue(c, false);
                        si.Obrigatorio = false;
                        si.SetBackGroundColor();
                        Assert.Equal(theme.BackgroundColor, c.BackColor);
                    }
                    // For the date picker, Enabled = false plays the part of ReadOnly and gives
                    // WarningCreamColor.
                    data.Obrigatorio = true;
                    data.SetBackGroundColor();
                    Assert.Equal(theme.SucessCreamColor, data.BackColor);
                    data.Enabled = false;
                    data.SetBackGroundColor();
                    Assert.Equal(theme.WarningCreamColor, data.BackColor);
                    // With no description set, Description equals Name.
                    Assert.Equal(nome.Name, nome.Description);
                    grade.Columns.Add("nome", "Nome");
                    // SValue is empty for a grid without rows and "1" once a single row exists.
                    Assert.Equal("", grade.SValue);
                    grade.Rows.Add("Ana");
                    Assert.Equal("1", grade.SValue);

                    // Handled = true means the key was rejected: '5' under OnlyLetters, then 'a'
                    // after switching to OnlyNumbers.
                    var digito = new KeyPressEventArgs('5');
                    Raise(nome, "OnKeyPress", digito);
                    Assert.True(digito.Handled);
                    nome.CharType = TextType.OnlyNumbers;
                    var letra = new KeyPressEventArgs('a');
                    Raise(nome, "OnKeyPress", letra);
                    Assert.True(letra.Handled);

                    // Focus has to start on nome. Enter then moves forward through nome, qtd and
                    // mask, and Shift+Enter moves back from mask to qtd.
                    nome.Focus();
                    Raise(nome, "OnKeyDown", new KeyEventArgs(Keys.Return));
                    Assert.Same(qtd, form.ActiveControl);
                    Raise(qtd, "OnKeyDown", new KeyEventArgs(Keys.Return));
                    Assert.Same(mask, form.ActiveControl);
                    Raise(mask, "OnKeyDown", new KeyEventArgs(Keys.Return | Keys.Shift));
                    Assert.Same(qtd, form.ActiveControl);
                }
            });
        }

        [Fact]
        public void FormInputChecksItsTypeAndOpensItsShadow()
        {
            Ui.Run(() =>
            {
                // The MessageBoxes is opened first, so it is disposed last, after the FormInput.
                using (var boxes = new MessageBoxes())
                using (var input = new FormInput("Email", "seu email", TextType.Email))
                {
                    ((Form)input).Show();
                    // Showing a FormInput also opens a FormShadow, which is gone again once the
                    // input is closed.
                    Assert.Contains(Application.OpenForms.Cast<Form>(), f => f is FormShadow);
                    var ok = input.siButton1;
                    input.Input = "nao-e-email";
                    // A rejected value leaves DialogResult at None and shows one message box; a
                    // valid email then gives OK.
                    Ui.Click(ok);
                    Assert.Equal(DialogResult.None, input.DialogResult);
                    Assert.Single(boxes.Texts);
                    input.Input = "maria@loja.com.br";
                    Ui.Click(ok);
                    Assert.Equal(DialogResult.OK, input.DialogResult);

                    // The form was shown modeless, so the OK result did not close it. The result
                    // is reset so the next None check reflects the new click.
                    input.DialogResult = DialogResult.None;
                    input.InputType = TextType.Url;
                    input.Input = "loja sem url";
                    Ui.Click(ok);
                    Assert.Equal(DialogResult.None, input.DialogResult);
                    input.Input = "";
                    input.Obrigatorio = true;
                    Ui.Click(ok);
                    Assert.Equal(DialogResult.None, input.DialogResult);
                    // The three boxes come from the bad email, the bad URL and the empty required
                    // value.
                    Assert.Equal(3, boxes.Texts.Count);
                    Raise(input, "OnKeyDown", new KeyEventArgs(Keys.Escape));
                    Assert.Equal(DialogResult.Cancel, input.DialogResult);
                    input.Close();
                    Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is FormShadow);

                    // With a null owner, ShowMessageBox returns the button MessageBoxes clicks: OK
                    // for a single button, and No when Button2 of YesNo is the default. No shadow
                    // is left open afterwards.
                    Assert.Equal(DialogResult.OK, FormShadow.ShowMessageBox(null, "Título", "Mensagem"));
                    Assert.Equal(DialogResult.No, FormShadow.ShowMessageBox(null, "Pergunta", "Continuar?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2));
                    Assert.Contains(boxes.Texts, t => t.Contains("Título"));
                    Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is FormShadow);
                }
            });
        }

        [Fact]
        public void FormHintsWalksItsHints()
        {
            Ui.Run(() =>
            {
                using (var parent = new Form())
                {
                    var a = new Button { Text = "a" };
                    var b = new Button { Text = "b", Top = 40 };
                    parent.Controls.AddRange(new Control[] { a, b });
                    parent.Show();
                    // The middle hint has no Control. Right from index 0 lands on 2, so that hint
                    // is skipped going forward.
                    var hints = new FormHints(parent, 0.5, new List<SiDicaItem> { new SiDicaItem { Title = "A", Mensagem = "primeira", Control = a }, new SiDicaItem { Title = "Sem controle" }, new SiDicaItem { Title = "B", Mensagem = "segunda", Control = b } });
                    hints.Show();
                    // HintIndex is private and read by reflection. It stays negative until the
                    // hint form starts, and the loop pumps messages until then.
                    int Index() => (int)typeof(FormHints).GetField("HintIndex", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(hints);
                    while (Index() < 0) Application.DoEvents();
                    Assert.Equal(0, Index());
                    Raise(hints, "OnKeyDown", new KeyEventArgs(Keys.Right));
                    Assert.Equal(2, Index());
                    Raise(hints, "OnKeyDown", new KeyEventArgs(Keys.Left));
                    Raise(hints, "OnKeyDown", new KeyEventArgs(Keys.Left));
                    Assert.Equal(0, Index());
                    // Escape disposes the hint form.
                    Raise(hints, "OnKeyDown", new KeyEventArgs(Keys.Escape));
                    Assert.True(hints.IsDisposed);
                }
            });
        }

        [Fact]
        public void SiFileInputLoadsFromFileUrlAndDropSavesAndClears()
        {
            // The "N" format gives a GUID without hyphens, so each run uses a fresh file name in
            // Store.Data.
            string file = Path.Combine(Store.Data, "nota-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(file, "conteúdo");
            var input = Ui.Run(() =>
            {
                var form = new Form();
                var f = new SiFileInput();
                form.Controls.Add(f);
                form.Show();
                f.CarregarArquivo(file);
                Assert.Equal(Path.GetFileName(file), f.Info.Name);
                Assert.Equal(File.ReadAllBytes(file), f.FileData);
                f.LimparArquivo();
                Assert.Null(f.FileData);

                // The drop is simulated with a FileDrop DataObject holding the path, with
                // OnDragDrop raised directly.
                var drop = new DataObject(DataFormats.FileDrop, new[] { file });
                Raise(f, "OnDragDrop", new DragEventArgs(drop, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                Assert.Equal(Path.GetFileName(file), f.Info.Name);
                // The control is returned so later steps can reuse it; its form is disposed at the
                // end of the test.
                return f;
            });

            // Opening writes a copy for the desktop's program (which Mono cannot start, see README): a file of
            // the same name in the application data stays as it was.
            string outro = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Path.GetFileName(file));
            File.WriteAllText(outro, "outro");
            // The box watcher exists before the open click, so any box shown while opening is
            // recorded. The wait needs a recorded box and a hidden panelCancelEdit.
            var aberto = Ui.Run(() => new MessageBoxes());
            Ui.Run(() => Call(input, "siButtonAbrir_Click", null, EventArgs.Empty));
            Ui.WaitFor(() => aberto.Texts.Any() && !Ui.Field<Control>(input, "panelCancelEdit").Visible);
            Ui.Run(() => aberto.Dispose());
            Assert.Equal("outro", File.ReadAllText(outro));
            File.Delete(outro);
            Ui.Run(() =>
            {
                // The callback fills the URL dialog with the media address and confirms it.
                // Info.Name is then polled, not checked at once.
                using (new MessageBoxes(f =>
                {
                    if (f is FormInput dialog && dialog.Visible)
                    {
                        dialog.Input = Store.Url + "/media/caneca.png";
                        Ui.Click(dialog.siButton1);
                    }
                }))
                    Call(input, "siButtonURL_Click", null, EventArgs.Empty);
            });
            Ui.WaitFor(() => input.Info.Name == "caneca.png");
            Ui.Run(() =>
            {
                Assert.Equal(File.ReadAllBytes(Path.Combine(Store.Data, "media", "caneca.png")), input.FileData);
                // After loading from a URL, Info.FullName holds the URL itself.
                Assert.Equal(Store.Url + "/media/caneca.png", input.Info.FullName);
                string saved = Path.Combine(Store.Data, "salvo.png");
                using (var boxes = new MessageBoxes(f =>
                {
                    // The save dialog is found by its "Save As" caption. The test types the full
                    // target path into the file-name box that shows "caneca.png" and clicks Save.
                    // A box containing "Salvar Arquivo" must also appear.
                    if (f.Text == "Save As" && f.Visible)
                    {
                        f.Controls.OfType<ComboBox>().Single(c => c.Text == "caneca.png").Text = saved;
                        Ui.Click(f.Controls.OfType<Button>().Single(b => b.Text == "Save"));
                    }
                }))
                {
                    Call(input, "siButtonSave_Click", null, EventArgs.Empty);
                    Assert.Contains(boxes.Texts, t => t.Contains("Salvar Arquivo"));
                }
                Assert.Equal(input.FileData, File.ReadAllBytes(saved));
            });

            // 64 << 20 is 67,108,864 zero bytes. The cancel is issued right after the download is
            // started, in the same Ui.Run.
            File.WriteAllBytes(Path.Combine(Store.Data, "media", "grande.bin"), new byte[64 << 20]);
            var cancelled = Ui.Run(() => new MessageBoxes(f =>
            {
                if (f is FormInput dialog && dialog.Visible)
                {
                    dialog.Input = Store.Url + "/media/grande.bin";
                    Ui.Click(dialog.siButton1);
                }
            }));
            Ui.Run(() =>
            {
                Call(input, "siButtonURL_Click", null, EventArgs.Empty);
                Call(input, "siButtonCancelDownload_Click", null, EventArgs.Empty);
            });
            // The wait needs a recorded box and a hidden progressBar1, with 60000 passed as the
            // limit.
            Ui.WaitFor(() => cancelled.Texts.Any() && !Ui.Field<Control>(input, "progressBar1").Visible, 60000);
            Ui.Run(() =>
            {
                cancelled.Dispose();
                // Cancelling shows exactly one box, containing "Cancelado", and leaves FileData
                // null.
                Assert.Contains("Cancelado", cancelled.Texts.Single());
                Assert.Null(input.FileData);
                input.FindForm().Dispose();
            });
        }

        [Fact]
        public void SiPictureBoxEditsAndDeletesWithItsEvents()
        {
            var pic = Ui.Run(() =>
            {
                var form = new Form();
                var p = new SiPictureBox();
                form.Controls.Add(p);
                form.Show();
                return p;
            });
            var events = new List<string>();
            // The box watcher is created before the edit, so the Empty check fails if editing
            // showed any message.
            var boxes = Ui.Run(() => new MessageBoxes());
            Ui.Run(() =>
            {
                pic.ImageChanged += (s, e) => events.Add("changed");
                pic.ImageDeleted += (s, e) => events.Add("deleted");
                // A 4×4 bitmap is cleared to black. After the edit, the pixel at (1,1) must read
                // as white.
                var image = new Bitmap(4, 4);
                using (var g = Graphics.FromImage(image)) g.Clear(Color.Black);
                pic.Imagem = image;
                Call(pic, "buttonEditar_Click", null, EventArgs.Empty);
            });
            // The wait ends on two events (setting Imagem, then the edit) or on the first box,
            // whichever comes first.
            Ui.WaitFor(() => events.Count == 2 || boxes.Texts.Any());
            Ui.Run(() =>
            {
                boxes.Dispose();
                Assert.Empty(boxes.Texts);
                Assert.Equal(Color.White.ToArgb(), ((Bitmap)pic.Imagem).GetPixel(1, 1).ToArgb());
                pic.buttonDel_Click(null, EventArgs.Empty);
                Assert.Null(pic.Imagem);
                // Event order is changed on assignment, changed on edit, then deleted on delete.
                Assert.Equal(new[] { "changed", "changed", "deleted" }, events);
                pic.FindForm().Dispose();
            });
        }

        [Fact]
        public void SiCardRoundedPictureBoxAndCardsFromExceptions()
        {
            // The first exception carries an inner one, and the card takes the inner message
            // "dentro", not "fora". Each card is an Error with the caption "Erro".
            var cards = SiCardItem.FromExceptions(new AggregateException(new Exception("fora", new Exception("dentro")), new InvalidOperationException("outro")));
            Assert.Equal(new[] { "dentro", "outro" }, cards.Select(c => c.Text));
            Assert.All(cards, c => Assert.Equal((SiCardItemType.Error, "Erro"), (c.Type, c.Caption)));
            Ui.Run(() =>
            {
                using (var card = new SiCard(new SiCardItem { Type = SiCardItemType.Warning, Caption = "Atenção", Text = "texto" }))
                {
                    // Color follows Type: Warning gives WarningColor, and setting Info afterwards
                    // updates it to PrimaryColor.
                    Assert.Equal(SiTheme.TemaAtual.WarningColor, card.Color);
                    card.Type = SiCardItemType.Info;
                    Assert.Equal(SiTheme.TemaAtual.PrimaryColor, card.Color);
                }
                // On a 40×20 box the pixel at (1,1) falls outside the Region, so the corner is
                // clipped.
                using (var round = new RoundedPictureBox { Size = new Size(40, 20) })
                    Assert.False(round.Region.IsVisible(1, 1));
            });
        }

        [Fact]
        public void RichTextBoxExtendedButtonsActOnTheSelection()
        {
            Ui.Run(() =>
            {
                using (var form = new Form())
                {
                    var editor = new QuameRa.RichTextBoxExtended { Dock = DockStyle.Fill, ShowStrikeout = false, ShowToolBarText = true };
                    form.Controls.Add(editor);
                    form.Show();
                    // Press finds the toolbar button by its Text and invokes ToolBar.OnButtonClick
                    // by reflection; ShowToolBarText is on for this editor.
                    void Press(string caption) => typeof(ToolBar).GetMethod("OnButtonClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(editor.Toolbar,
                        new object[] { new ToolBarButtonClickEventArgs(editor.Toolbar.Buttons.Cast<ToolBarButton>().Single(b => b.Text == caption)) });

                    // With ShowStrikeout = false, the button whose tooltip is "Tachado" is hidden.
                    Assert.False(editor.Toolbar.Buttons.Cast<ToolBarButton>().Single(b => b.ToolTipText == "Tachado").Visible);
                    editor.Text = "uma frase";
                    editor.RichTextBox.Select(0, 3);
                    Press("Negrito");
                    Press("Sublinhado");
                    Assert.Equal(FontStyle.Bold | FontStyle.Underline, editor.RichTextBox.SelectionFont.Style);
                    // Bold works as a toggle: a second press removes Bold and keeps Underline.
                    Press("Negrito");
                    Assert.Equal(FontStyle.Underline, editor.RichTextBox.SelectionFont.Style);
                    Press("Centro");
                    Assert.Equal(HorizontalAlignment.Center, editor.RichTextBox.SelectionAlignment);
                    Press("Direita");
                    Assert.Equal(HorizontalAlignment.Right, editor.RichTextBox.SelectionAlignment);

                    // Select(4, 5) covers "frase". Cutting it leaves "uma ", and pasting at
                    // position 0 puts it back at the front through the clipboard.
                    editor.RichTextBox.Select(4, 5);
                    Press("Recortar");
                    Assert.Equal("uma ", editor.Text);
                    editor.RichTextBox.Select(0, 0);
                    Press("Colar");
                    Assert.Equal("frase", editor.Text.Substring(0, 5));
                    // ReadOnly on the editor is passed on to its inner RichTextBox.
                    editor.ReadOnly = true;
                    Assert.True(editor.RichTextBox.ReadOnly);
                }
            });
        }

        /// <summary>
        /// Each property name matches a panel control name once the "campo" prefix is removed, and
        /// that is how the fill tests pair them.
        /// </summary>
        public class Pessoa
        {
            public string Name { get; set; }
            public bool Ativo { get; set; }
            public int Qtd { get; set; }
            public TextType Tipo { get; set; }
            public DateTime Data { get; set; }
        }

        [Fact]
        public void ExtensionsFillControlsAndPropertiesFindAndClearControls()
        {
            Ui.Run(() =>
            {
                using (var form = new Form())
                {
                    var panel = new Panel();
                    var tipo = new SiComboBox { Name = "campoTipo", DropDownStyle = ComboBoxStyle.DropDownList };
                    panel.Controls.AddRange(new Control[] { new SiTextBox { Name = "campoName" }, new SiCheckBox { Name = "campoAtivo" }, new SiNumericUpDown { Name = "campoQtd", Maximum = 50 }, tipo, new SiDateTimePicker { Name = "campoData" } });
                    form.Controls.Add(panel);
                    form.Show();
                    // A null display function is passed, and None is excluded. Each remaining
                    // value shows its enum name as Display.
                    tipo.DataSourceFromEnum<TextType>((Func<EnumItem<TextType>, string>)null, new List<TextType> { TextType.None });
                    Assert.Equal(new[] { "Email", "OnlyLetters", "OnlyNumbers", "Url" }, tipo.Items.Cast<EnumItem<TextType>>().Select(i => i.Display));

                    var pessoa = new Pessoa { Name = "Ana", Ativo = true, Qtd = 80, Tipo = TextType.Url, Data = new DateTime(2020, 10, 17) };
                    // Controls inside the nested panel are filled as well. Qtd = 80 ends up as 50
                    // because the numeric box has Maximum 50.
                    form.PreencherControles(pessoa);
                    Assert.Equal("Ana", form.GetControl("campoName").Text);
                    Assert.Equal(50, ((NumericUpDown)form.GetControl("campoQtd")).Value);
                    Assert.Equal(TextType.Url, tipo.SelectedValue);

                    form.GetControl("campoName").Text = "Bia";
                    tipo.SelectedValue = TextType.Email;
                    var lida = new Pessoa();
                    form.PreencherPropriedades(lida);
                    // The date is compared through .Date, so only the day is checked after the
                    // round trip.
                    Assert.Equal(("Bia", true, 50, TextType.Email, new DateTime(2020, 10, 17)), (lida.Name, lida.Ativo, lida.Qtd, lida.Tipo, lida.Data.Date));

                    panel.ClearControl();
                    // ClearControl sets text to "", checkboxes to false and numerics to 0.
                    // GetControl returns null for an unknown name.
                    Assert.Equal(("", false, 0m), (form.GetControl("campoName").Text, ((CheckBox)form.GetControl("campoAtivo")).Checked, ((NumericUpDown)form.GetControl("campoQtd")).Value));
                    Assert.Null(form.GetControl("campoNada"));
                }
            });
        }

        [Fact]
        public void ImageByteStringLongAndObjectExtensions()
        {
            var image = new Bitmap(250, 120);
            // Starting from 250×120: 50m halves it to 125×60. Width 100 gives height 120·100/250 =
            // 48, and height 24 gives width 250·24/120 = 50.
            Assert.Equal(new Size(125, 60), image.Resize(50m).Size);
            Assert.Equal(new Size(100, 48), image.Resize(100, Orientacao.Horizontal).Size);
            Assert.Equal(new Size(50, 24), image.Resize(24, Orientacao.Vertical).Size);
            // A bytes round trip keeps the size, and bytes that are not an image give null without
            // an exception.
            Assert.Equal(new Size(250, 120), image.ToBytes().ToImage().Size);
            Assert.Null(new byte[] { 1, 2 }.ToImage());

            // "R$ 1.234,56" reads as 1234.56, with the sign dropped, the dot as a thousands
            // separator and the comma as the decimal. A lone dot in "-2.5" is read as a decimal
            // point.
            Assert.Equal(1234.56m, "R$ 1.234,56".ToDecimal());
            Assert.Equal(-2.5m, "-2.5".ToDecimal());
            var cultura = System.Threading.Thread.CurrentThread.CurrentCulture;
            // Under en-US, "C2" gives "$1,234.50", which converts back to 1234.5. The culture is
            // restored in finally so later code keeps its own.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            try { Assert.Equal(1234.5m, 1234.5m.ToString("C2").ToDecimal()); }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = cultura; }
            Assert.True("maria@loja.com.br".IsEmail());
            Assert.False("maria@loja".IsEmail());
            // The hex pairs 00, 73 and AA give red 0, green 115 and blue 170, with alpha fixed at
            // 255.
            Assert.Equal(Color.FromArgb(255, 0, 115, 170), "#0073AA".ToColor());
            Assert.Equal("123", "(1) 2-3".OnlyDigits());
            Assert.Equal("preco_total", "precoTotal".ToSnakeCase());
            // 1536 bytes is 1.5 × 1024 and is written with a decimal comma as "1,5 KB".
            Assert.Equal("1,5 KB", 1536L.ToSizeString());
            // The string "sim" converts to true, and null converts to false.
            Assert.True(((object)"sim").ToBoolean());
            Assert.False(((object)null).ToBoolean());
        }
    }
}
