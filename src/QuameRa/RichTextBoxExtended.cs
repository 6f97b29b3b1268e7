/*
 * A RichTextBox with a ToolBar above it. Each ShowX property shows or hides toolbar button X, and
 * each button acts on the box's selection. ShowToolBarText shows the buttons' captions. The open,
 * save and stamp buttons are not built: ShowOpen, ShowSave, ShowStamp, StampAction and StampColor
 * are kept as plain properties.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace QuameRa
{
    /// <summary>
    /// Value type of the StampAction property.
    /// </summary>
    public enum StampActions
    {
        EditedBy
    }

    /// <summary>
    /// Each toolbar button carries its key in Tag, and a ToolBar click passes that key to Act,
    /// which applies the action to the inner RichTextBox. Keys are shared by AddButton, the buttons
    /// dictionary, the ShowX properties and Act's case labels, so a renamed key must change in all
    /// of them.
    /// </summary>
    public class RichTextBoxExtended : UserControl
    {
        /// <summary>
        /// Point sizes listed, in this order, in the font size drop-down menu.
        /// </summary>
        private static readonly float[] FontSizes = { 8, 9, 10, 11, 12, 14, 16, 18, 20, 24, 28, 36 };
        private readonly Dictionary<string, ToolBarButton> buttons = new Dictionary<string, ToolBarButton>();
        private readonly ContextMenu fontSizeMenu = new ContextMenu();

        public ToolBar Toolbar { get; } = new ToolBar();
        public RichTextBox RichTextBox { get; } = new RichTextBox();

        public RichTextBoxExtended()
        {
            // Each new button's image index follows the ImageList count, so the ImageList has to
            // exist before the first AddButton.
            Toolbar.ImageList = new ImageList();
            AddButton("Bold", "Negrito", "B");
            AddButton("Italic", "Itálico", "I");
            AddButton("Underline", "Sublinhado", "U");
            AddButton("Strikeout", "Tachado", "S");
            AddButton("LeftJustify", "Esquerda", "<");
            AddButton("CenterJustify", "Centro", "=");
            AddButton("RightJustify", "Direita", ">");
            AddButton("Colors", "Cor", "C");
            AddButton("Font", "Fonte", "F");
            // Only FontSize is a drop-down button; its menu is filled and attached once all
            // buttons exist.
            AddButton("FontSize", "Tamanho", "T").Style = ToolBarButtonStyle.DropDownButton;
            AddButton("Cut", "Recortar", "X");
            AddButton("Copy", "Copiar", "c");
            AddButton("Paste", "Colar", "V");
            AddButton("Undo", "Desfazer", "Z");
            AddButton("Redo", "Refazer", "Y");
            // Each menu item's handler captures its own size, since a foreach variable is fresh
            // per iteration; choosing 14 calls SetSelectionFont with the style current at click
            // time and 14.
            foreach (float size in FontSizes)
                fontSizeMenu.MenuItems.Add(size.ToString(), (s, e) => SetSelectionFont(CurrentFont.Style, size));
            buttons["FontSize"].DropDownMenu = fontSizeMenu;

            Toolbar.Dock = DockStyle.Top;
            // AddButton sets Tag to the key string, so for its buttons the cast here sees a
            // string.
            Toolbar.ButtonClick += (s, e) => Act((string)e.Button.Tag);
            RichTextBox.Dock = DockStyle.Fill;
            // The Fill box is added before the Top toolbar because docking is laid out from the
            // end of the Controls collection: the toolbar takes the top strip first and the box
            // fills what is left.
            Controls.Add(RichTextBox);
            Controls.Add(Toolbar);
        }

        /// <summary>
        /// Draws the one-character glyph centred on a 16x16 bitmap, appends it to the ImageList and
        /// points the button at it with Count - 1: the first button gets image 0, and FontSize, the
        /// tenth, gets 9. A repeated key replaces the dictionary entry, and the button is returned
        /// so callers can change its Style.
        /// </summary>
        private ToolBarButton AddButton(string key, string caption, string glyph)
        {
            var image = new Bitmap(16, 16);
            using (var g = Graphics.FromImage(image))
            using (var font = new Font(FontFamily.GenericSansSerif, 9F, FontStyle.Bold))
                TextRenderer.DrawText(g, glyph, font, new Rectangle(0, 0, 16, 16), Color.Black, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            Toolbar.ImageList.Images.Add(image);
            var button = new ToolBarButton { Tag = key, ToolTipText = caption, ImageIndex = Toolbar.ImageList.Images.Count - 1 };
            buttons[key] = button;
            Toolbar.Buttons.Add(button);
            return button;
        }

        /// <summary>
        /// SelectionFont is null when the selection spans more than one font, so the box's own Font
        /// stands in.
        /// </summary>
        private Font CurrentFont => RichTextBox.SelectionFont ?? RichTextBox.Font;

        private void SetSelectionFont(FontStyle style, float size)
        {
            // Keeps the current family and applies the given style and size to the whole
            // selection.
            RichTextBox.SelectionFont = new Font(CurrentFont.FontFamily, size, style);
        }

        private void Act(string key)
        {
            Font font = CurrentFont;
            // A key without a case does nothing.
            switch (key)
            {
                // XOR toggles one style bit and keeps the others: Bold | Italic ^ Bold gives
                // Italic, and Italic ^ Bold gives Bold | Italic.
                case "Bold": SetSelectionFont(font.Style ^ FontStyle.Bold, font.Size); break;
                case "Italic": SetSelectionFont(font.Style ^ FontStyle.Italic, font.Size); break;
                case "Underline": SetSelectionFont(font.Style ^ FontStyle.Underline, font.Size); break;
                case "Strikeout": SetSelectionFont(font.Style ^ FontStyle.Strikeout, font.Size); break;
                case "LeftJustify": RichTextBox.SelectionAlignment = HorizontalAlignment.Left; break;
                case "CenterJustify": RichTextBox.SelectionAlignment = HorizontalAlignment.Center; break;
                case "RightJustify": RichTextBox.SelectionAlignment = HorizontalAlignment.Right; break;
                case "Colors":
                    // The dialog opens on the selection colour and only OK applies the choice; the
                    // using disposes the dialog either way.
                    using (var dialog = new ColorDialog { Color = RichTextBox.SelectionColor })
                        if (dialog.ShowDialog(this) == DialogResult.OK) RichTextBox.SelectionColor = dialog.Color;
                    break;
                case "Font":
                    using (var dialog = new FontDialog { Font = font })
                        if (dialog.ShowDialog(this) == DialogResult.OK) RichTextBox.SelectionFont = dialog.Font;
                    break;
                // Opens the size menu just under the FontSize button, at its left edge and bottom
                // in toolbar coordinates.
                case "FontSize": fontSizeMenu.Show(Toolbar, new Point(buttons[key].Rectangle.Left, buttons[key].Rectangle.Bottom)); break;
                case "Cut": RichTextBox.Cut(); break;
                case "Copy": RichTextBox.Copy(); break;
                case "Paste": RichTextBox.Paste(); break;
                case "Undo": RichTextBox.Undo(); break;
                case "Redo": RichTextBox.Redo(); break;
            }
        }

        /// <summary>
        /// Text and the properties below forward to the inner RichTextBox, so they read and write
        /// the editor's content, not the UserControl's.
        /// </summary>
        public override string Text { get => RichTextBox.Text; set => RichTextBox.Text = value; }
        public string Rtf { get => RichTextBox.Rtf; set => RichTextBox.Rtf = value; }
        public bool ReadOnly { get => RichTextBox.ReadOnly; set => RichTextBox.ReadOnly = value; }
        public bool AcceptsTab { get => RichTextBox.AcceptsTab; set => RichTextBox.AcceptsTab = value; }
        public bool AutoWordSelection { get => RichTextBox.AutoWordSelection; set => RichTextBox.AutoWordSelection = value; }
        public bool DetectURLs { get => RichTextBox.DetectUrls; set => RichTextBox.DetectUrls = value; }

        private bool showToolBarText;
        public bool ShowToolBarText
        {
            get => showToolBarText;
            set
            {
                showToolBarText = value;
                // Each assignment puts captions to the right of the icons and sets every button's
                // Text to its tooltip caption, or clears it when false.
                Toolbar.TextAlign = ToolBarTextAlign.Right;
                foreach (ToolBarButton button in buttons.Values)
                    button.Text = value ? button.ToolTipText : "";
            }
        }

        /// <summary>
        /// Each ShowX reads or sets the Visible flag of the button stored under its key.
        /// </summary>
        public bool ShowBold { get => buttons["Bold"].Visible; set => buttons["Bold"].Visible = value; }
        public bool ShowItalic { get => buttons["Italic"].Visible; set => buttons["Italic"].Visible = value; }
        public bool ShowUnderline { get => buttons["Underline"].Visible; set => buttons["Underline"].Visible = value; }
        public bool ShowStrikeout { get => buttons["Strikeout"].Visible; set => buttons["Strikeout"].Visible = value; }
        public bool ShowLeftJustify { get => buttons["LeftJustify"].Visible; set => buttons["LeftJustify"].Visible = value; }
        public bool ShowCenterJustify { get => buttons["CenterJustify"].Visible; set => buttons["CenterJustify"].Visible = value; }
        public bool ShowRightJustify { get => buttons["RightJustify"].Visible; set => buttons["RightJustify"].Visible = value; }
        public bool ShowColors { get => buttons["Colors"].Visible; set => buttons["Colors"].Visible = value; }
        public bool ShowFont { get => buttons["Font"].Visible; set => buttons["Font"].Visible = value; }
        public bool ShowFontSize { get => buttons["FontSize"].Visible; set => buttons["FontSize"].Visible = value; }
        public bool ShowCut { get => buttons["Cut"].Visible; set => buttons["Cut"].Visible = value; }
        public bool ShowCopy { get => buttons["Copy"].Visible; set => buttons["Copy"].Visible = value; }
        public bool ShowPaste { get => buttons["Paste"].Visible; set => buttons["Paste"].Visible = value; }
        public bool ShowUndo { get => buttons["Undo"].Visible; set => buttons["Undo"].Visible = value; }
        public bool ShowRedo { get => buttons["Redo"].Visible; set => buttons["Redo"].Visible = value; }
        public bool ShowOpen { get; set; }
        public bool ShowSave { get; set; }
        public bool ShowStamp { get; set; }
        public StampActions StampAction { get; set; }
        public Color StampColor { get; set; }
    }
}
