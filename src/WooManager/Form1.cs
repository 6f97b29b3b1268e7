using System;
using System.Windows.Forms;
using QuameRa.Forms.Base;
using QuameRa.Forms.Base.Controles;
using QuameRa.Forms.Base.Local;
using WooManager.Configuracoes;
using WooManager.Produtos;
using WooManager.Service;
using WooManager.Views;

namespace WooManager
{
    /// <summary>
    /// The main window: a button for each screen, the screens opened in its tabs (or as their own
    /// windows when AbrirEmAbas is off), and the service's log below.
    /// </summary>
    public class Form1 : FormBaseStyle
    {
        public static Form1 Instancia { get; private set; }

        private readonly FlowLayoutPanel panelBotoes = new FlowLayoutPanel();
        private readonly TabControl tabControl1 = new TabControl();
        private readonly TextBox textBoxLog = new TextBox();
        private readonly Timer timerLog = new Timer();

        public Form1()
        {
            Instancia = this;
            Text = LocalConfig.NomeSistema;
            ClientSize = new System.Drawing.Size(1000, 700);

            AddButton(Properties.Settings.Default.BtnProdutos, () => new FormListaProdutos());
            AddButton(Properties.Settings.Default.BtnCategorias, () => new FormListaCategorias());
            AddButton(Properties.Settings.Default.btnPedidos, () => new FormListaPedidos());
            AddButton(Properties.Settings.Default.FormConfigText, () => new FormConfig());
            panelBotoes.Dock = DockStyle.Top;
            panelBotoes.Height = 50;

            tabControl1.Dock = DockStyle.Fill;

            textBoxLog.Name = "textBoxLog";
            textBoxLog.Multiline = true;
            textBoxLog.ReadOnly = true;
            textBoxLog.ScrollBars = ScrollBars.Vertical;
            textBoxLog.Dock = DockStyle.Bottom;
            textBoxLog.Height = 110;

            Controls.Add(tabControl1);
            Controls.Add(textBoxLog);
            Controls.Add(panelBotoes);

            timerLog.Interval = 500;
            timerLog.Tick += (s, e) =>
            {
                while (WooCommerceService.Log.TryDequeue(out string linha))
                    textBoxLog.AppendText(linha + Environment.NewLine);
            };
            timerLog.Start();
            Load += (s, e) =>
            {
                if (!LocalConfig.ConfigExists)
                    AbrirForm(new FormConfig());
            };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                timerLog.Dispose();
            base.Dispose(disposing);
        }

        private void AddButton(string text, Func<FormBaseTab> criarForm)
        {
            var button = new SiButton { Text = text, Name = "button" + panelBotoes.Controls.Count, Width = 140, Height = 38 };
            button.Click += (s, e) => AbrirForm(criarForm());
            panelBotoes.Controls.Add(button);
        }

        public void AbrirForm(FormBaseTab form)
        {
            if (LocalConfig.Instancia.AbrirEmAbas)
                form.ShowTabControl(tabControl1);
            else
                form.Show();
        }
    }
}
