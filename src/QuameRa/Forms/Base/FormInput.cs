/*
 * Modal dialog that collects text in siTextBox1, dims the screen behind it while it is open, and
 * closes with OK only once the text passes the check for its InputType. Load opens the overlay and
 * FormClosed closes it, so the two stay paired for each time the dialog is shown.
 */
using System;
using System.Windows.Forms;
using QuameRa.Forms.Base.Controles;
using QuameRa.Forms.Base.Theme;
using QuameRa.Common.Extensions;
using QuameRa.Forms.Base;
using WooManager.Enums;

namespace QuameRa.Forms.Base
{
    public partial class FormInput : FormBaseStyle
    {
        public FormInput(string _caption = "Texto", string _placeHolder = "Informe o texto", WooManager.Enums.TextType _type = WooManager.Enums.TextType.None)
        {
            // Must run before the assignments below, because it sets Caption to "Input" and
            // PlaceHolder to null, which would overwrite the arguments.
            InitializeComponent();
            this.Caption = _caption;
            this.PlaceHolder = _placeHolder;
            this.InputType = _type;
        }

        public bool Obrigatorio { get => this.siTextBox1.Obrigatorio; set => this.siTextBox1.Obrigatorio = value; }
        public String Input { get => this.siTextBox1.Text; set => this.siTextBox1.Text = value; }
        public String Caption { get => this.siTextBox1.Caption; set => this.siTextBox1.Caption = value; }
        public String PlaceHolder { get => this.siTextBox1.PlaceHolder; set => this.siTextBox1.PlaceHolder = value; }
        public WooManager.Enums.TextType InputType { get => this.siTextBox1.CharType; set => this.siTextBox1.CharType = value; }


        FormShadow fs;

        private void FormInput_Load(object sender, EventArgs e)
        {
            // ParentForm is null for a top-level dialog, and then the overlay covers the primary
            // screen. The overlay is itself TopMost, so TopMost is set next to keep this dialog
            // above it.
            this.fs = FormShadow.Show(this.ParentForm, 0.5);
            this.TopMost = true;
            this.BringToFront();
        }

        private void FormInput_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.fs.Close();
        }

        protected new void Show()
        {
            throw new Exception("Não pode usar Show para um diálogo. Utilize ShowDialog");
        }

        private void FormInput_KeyDown(object sender, KeyEventArgs e)
        {
            // Setting DialogResult on a modal form closes it, so Escape cancels without any
            // validation.
            if (e.KeyCode == Keys.Escape) this.DialogResult = DialogResult.Cancel;
        }

        private void siButton1_Click(object sender, EventArgs e)
        {

            // The else-if further down pairs with this blank check, not with the type checks:
            // blank text ends with OK unless Obrigatorio is set.
            if (!string.IsNullOrWhiteSpace(this.siTextBox1.Text))
                if (this.InputType == WooManager.Enums.TextType.Email)
                {
                    if (this.siTextBox1.Text.IsEmail())
                    {
                        this.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        MessageBox.Show("Email Inválido", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else if (this.InputType == WooManager.Enums.TextType.Url)
                {
                    if (Uri.IsWellFormedUriString(this.siTextBox1.Text, UriKind.Absolute))
                    {
                        this.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        MessageBox.Show("URL Inválida", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    this.DialogResult = DialogResult.OK;
                }
            else if (Obrigatorio)
            {
                MessageBox.Show("É Obrigatório informar o " + this.Caption, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                this.DialogResult = DialogResult.OK;
            }
        }
    }
}
