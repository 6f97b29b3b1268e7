/*
 * Drives the main form on the shared UI thread. Its four buttons must open their screens as tabs,
 * or as a separate top-level window when LocalConfig.AbrirEmAbas is off, and text passed to
 * WooCommerceService.AddLog must show in the log box. A second test deletes the saved settings
 * file and expects the settings screen to be the only tab.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using QuameRa.Forms.Base.Local;
using WooManager.Configuracoes;
using WooManager.Produtos;
using WooManager.Service;
using WooManager.Views;
using Xunit;

namespace WooManager.Tests
{
    public class StartTests
    {
        public StartTests() => Store.Start();

        [Fact]
        public void Form1ButtonsOpenTheirScreensInTabsOrWindowsAndShowTheLog()
        {
            Ui.Run(() =>
            {
                using (var form = new Form1())
                {
                    form.Show();
                    var tabs = Ui.Field<TabControl>(form, "tabControl1");
                    var buttons = Ui.Field<FlowLayoutPanel>(form, "panelBotoes").Controls.Cast<Control>().ToList();
                    Assert.Equal(new[] { "Produtos", "Categorias", "Pedidos", "Configurações" }, buttons.Select(b => b.Text));
                    // Form1 keeps its latest instance in a static, which the log check below
                    // relies on.
                    Assert.Same(form, Form1.Instancia);

                    // Clicking all four in order must give one tab per button, each tagged with
                    // the type of its form.
                    buttons.ForEach(Ui.Click);
                    Assert.Equal(new[] { typeof(FormListaProdutos), typeof(FormListaCategorias), typeof(FormListaPedidos), typeof(FormConfig) },
                        tabs.TabPages.Cast<TabPage>().Select(p => (Type)p.Tag));

                    LocalConfig.Instancia.AbrirEmAbas = false;
                    // With tabs off, the orders button opens a top-level window, and the tab count
                    // stays at four.
                    Ui.Click(buttons[2]);
                    var window = Application.OpenForms.OfType<FormListaPedidos>().Single(f => f.TopLevel);
                    Assert.Equal(4, tabs.TabPages.Count);
                    window.Close();
                    // Restored here because LocalConfig is shared with the tests that follow.
                    LocalConfig.Instancia.AbrirEmAbas = true;
                }
            });
            // The line is logged before the new Form1 exists, and WaitFor polls until it shows, so
            // the form must pick up lines logged earlier.
            WooCommerceService.AddLog("linha de teste");
            Ui.Run(() => new Form1().Show());
            Ui.WaitFor(() => Ui.Field<TextBox>(Form1.Instancia, "textBoxLog").Text.Contains("linha de teste"));
            Ui.Run(() => Form1.Instancia.Dispose());
        }

        [Fact]
        public void WithoutSettingsTheSettingsScreenOpensFirst()
        {
            System.IO.File.Delete(System.IO.Path.Combine(Application.StartupPath, "localconfig.dat"));
            try
            {
                Ui.Run(() =>
                {
                    using (var form = new Form1())
                    {
                        form.Show();
                        Application.DoEvents();
                        Assert.Equal(typeof(FormConfig), (Type)Ui.Field<TabControl>(form, "tabControl1").TabPages.Cast<TabPage>().Single().Tag);
                    }
                });
            }
            finally
            {
                // Configure writes and saves the settings again, so later tests find the file.
                Store.Configure();
            }
        }
    }
}
