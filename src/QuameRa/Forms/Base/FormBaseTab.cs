/*
 * Lets a form live inside a TabControl page instead of as its own window. ShowTabControl creates
 * the page, tags it with the form's Type and makes the form a borderless child that fills the
 * page. Disposing the page closes the form, closing the form removes and disposes the page, and
 * text changes on the form are copied to the page caption.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace QuameRa.Forms.Base
{
	public class FormBaseTab : FormBaseStyle
	{
		public TabControl TabControlMae => TabPageMae?.Parent as TabControl;
		public TabPage TabPageMae { get; set; }
		protected string OriginalText { get; set; }
		public bool AllowMultipleForms { get; set; } = true;
		public bool FClosing { get; set; } = false;
		public bool SetTextManually { get; set; } = false;

		private IContainer components = null;

		public FormBaseTab()
		{
			InitializeComponent();
		}

		public virtual void ShowTabControl(TabControl tabControlMae)
		{
			this.SuspendLayout();
			var type = GetType();
			// Every tab page's Tag must be a Type or null, or this cast throws. With
			// AllowMultipleForms false, an existing page of the same form type is selected, and
			// this new instance is disposed instead of shown.
			if(tabControlMae.TabPages.Cast<TabPage>().Any(x => (Type)x.Tag == type) == true && AllowMultipleForms == false)
			{
				tabControlMae.SelectedTab = tabControlMae.TabPages.Cast<TabPage>().Where(x => (Type)x.Tag == type).FirstOrDefault();
				Dispose();
				this.ResumeLayout();
				return;
			}

			TabPageMae = new TabPage();
			TabPageMae.Tag = type;
			TabPageMae.Name = Guid.NewGuid().ToString();
			TabPageMae.Disposed += TabPageMae_Disposed;
			TabPageMae.SizeChanged += TabPageMae_SizeChanged;
			// TopLevel must be false before the form can be added to a page's controls.
			this.TopLevel = false;
			this.FormBorderStyle = FormBorderStyle.None;
			Dock = DockStyle.Fill;

			if (!SetTextManually)
				TabPageMae.Text = this.Text;
			OriginalText = this.Text;

			TabPageMae.AutoScroll = true;
			TabPageMae.Controls.Add(this);
			tabControlMae.TabPages.Add(TabPageMae);
			tabControlMae.SelectedTab = TabPageMae;
			base.Show();
			this.ResumeLayout();
		}

		private void TabPageMae_SizeChanged(object sender, EventArgs e)
		{
			// Toggling Dock forces the form to be laid out again for the new page size.
			this.Dock = DockStyle.None;
			this.Dock = DockStyle.Fill;
		}

		private void TabPageMae_Disposed(object sender, EventArgs e)
		{
			this.Close();
			Dispose();
		}

		public virtual void ShowTabControl(TabControl tabControlMae, string text)
		{
			ShowTabControl(tabControlMae);
			OriginalText = text;
			if (!SetTextManually)
				Text = text;
		}

		private void FormBaseTab_FormClosing(object sender, FormClosingEventArgs e)
		{
			FClosing = true;

			var tabControl = TabPageMae?.Parent as TabControl;
			if(tabControl != null)
            {
				if (tabControl.TabPages.Contains(TabPageMae))
				{
					tabControl.TabPages.Remove(TabPageMae);
					TabPageMae.Dispose();
				}
			}
		}

		private void FormBaseTab_TextChanged(object sender, EventArgs e)
		{
			if (TabPageMae != null)
				TabPageMae.Text = Text;
		}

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
			this.SuspendLayout();
			this.AutoScaleMode = AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(800, 450);
			this.Name = "FormBaseTab";
			this.Text = "FormBaseTab";
			this.FormClosing += new FormClosingEventHandler(this.FormBaseTab_FormClosing);
			this.TextChanged += new EventHandler(this.FormBaseTab_TextChanged);
			this.ResumeLayout(false);
		}
	}
}
