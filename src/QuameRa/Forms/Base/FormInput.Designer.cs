namespace QuameRa.Forms.Base
{
    partial class FormInput
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.siButton1 = new QuameRa.Forms.Base.Controles.SiButton();
            this.siTextBox1 = new QuameRa.Forms.Base.Controles.SiTextBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            this.panel1.Controls.Add(this.siButton1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 95);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(315, 62);
            this.panel1.TabIndex = 0;
            this.siButton1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.siButton1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 47, 108);
            this.siButton1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(105, 179, 231);
            this.siButton1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(232, 246, 255);
            this.siButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.siButton1.Location = new System.Drawing.Point(109, 8);
            this.siButton1.Name = "siButton1";
            this.siButton1.Size = new System.Drawing.Size(96, 47);
            this.siButton1.TabIndex = 0;
            this.siButton1.Text = "OK";
            this.siButton1.UseVisualStyleBackColor = true;
            this.siButton1.Click += new System.EventHandler(this.siButton1_Click);
            this.siTextBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.siTextBox1.BackColor = System.Drawing.Color.White;
            this.siTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.siTextBox1.Caption = "Input";
            this.siTextBox1.CharType = WooManager.Enums.TextType.None;
            this.siTextBox1.Description = "siTextBox1";
            this.siTextBox1.FontCaption = new System.Drawing.Font("Trebuchet MS", 9.25F);
            this.siTextBox1.Location = new System.Drawing.Point(12, 24);
            this.siTextBox1.Multiline = true;
            this.siTextBox1.Name = "siTextBox1";
            this.siTextBox1.Obrigatorio = false;
            this.siTextBox1.PlaceHolder = null;
            this.siTextBox1.Size = new System.Drawing.Size(291, 65);
            this.siTextBox1.TabEnter = true;
            this.siTextBox1.TabIndex = 1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(315, 157);
            this.Controls.Add(this.siTextBox1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximumSize = new System.Drawing.Size(331, 196);
            this.MinimumSize = new System.Drawing.Size(331, 196);
            this.Name = "FormInput";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Input";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormInput_FormClosed);
            this.Load += new System.EventHandler(this.FormInput_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormInput_KeyDown);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panel1;
        public QuameRa.Forms.Base.Controles.SiButton siButton1;
        public QuameRa.Forms.Base.Controles.SiTextBox siTextBox1;
    }
}
