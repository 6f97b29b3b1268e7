namespace QuameRa.Forms.Base.Controles
{
    partial class SiCard
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelBranco = new System.Windows.Forms.Panel();
            this.labelText = new System.Windows.Forms.Label();
            this.labelCaption = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelBranco.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBranco
            // 
            this.panelBranco.BackColor = System.Drawing.Color.White;
            this.panelBranco.Controls.Add(this.labelText);
            this.panelBranco.Controls.Add(this.labelCaption);
            this.panelBranco.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBranco.Location = new System.Drawing.Point(1, 1);
            this.panelBranco.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelBranco.Name = "panelBranco";
            this.panelBranco.Padding = new System.Windows.Forms.Padding(2);
            this.panelBranco.Size = new System.Drawing.Size(209, 60);
            this.panelBranco.TabIndex = 0;
            // 
            // labelText
            // 
            this.labelText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelText.Location = new System.Drawing.Point(2, 24);
            this.labelText.Name = "labelText";
            this.labelText.Size = new System.Drawing.Size(205, 34);
            this.labelText.TabIndex = 1;
            this.labelText.Text = "Text";
            this.labelText.MouseHover += new System.EventHandler(this.LabelText_MouseHover);
            // 
            // labelCaption
            // 
            this.labelCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelCaption.Font = new System.Drawing.Font("Trebuchet MS", 10.25F, System.Drawing.FontStyle.Bold);
            this.labelCaption.Location = new System.Drawing.Point(2, 2);
            this.labelCaption.Name = "labelCaption";
            this.labelCaption.Size = new System.Drawing.Size(205, 22);
            this.labelCaption.TabIndex = 0;
            this.labelCaption.Text = "Caption";
            this.labelCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SiCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Turquoise;
            this.Controls.Add(this.panelBranco);
            this.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "SiCard";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Size = new System.Drawing.Size(211, 62);
            this.panelBranco.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panelBranco;
        private System.Windows.Forms.Label labelText;
        private System.Windows.Forms.Label labelCaption;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
