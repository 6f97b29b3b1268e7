/*
 * Drives FormConfig through its controls against StoreServer. The tests save the settings and read
 * them back after a simulated restart, run the Testar connection check with a good URL, a
 * slash-ended URL and a wrong secret, and press the two cache-clearing buttons. xUnit builds a new
 * ConfigTests for every test, so Store.Start runs before each one. Tests that change the saved
 * settings call Store.Configure in a finally block, which runs even when an assertion fails.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using QuameRa.Forms.Base.Controles;
using QuameRa.Forms.Base.Local;
using WooManager.Configuracoes;
using WooManager.Service;
using Xunit;

namespace WooManager.Tests
{
    public class ConfigTests
    {
        public ConfigTests() => Store.Start();

        /// <summary>
        /// Shows the form before returning it; callers dispose it in a using block or, when it
        /// keeps working after the call, dispose it themselves.
        /// </summary>
        private static FormConfig Open()
        {
            var form = new FormConfig();
            form.Show();
            return form;
        }


        [Fact]
        public void GravarSavesEveryFieldEncryptedAndARestartShowsThem()
        {
            Ui.Run(() =>
            {
                using (var form = Open())
                {
                    Ui.Field<SiTextBox>(form, "siTextBoxApiKey").Text = "ck_outra";
                    Ui.Field<SiTextBox>(form, "siTextBoxFtpURL").Text = "http://127.0.0.1/fotos";
                    Ui.Field<SiCheckBox>(form, "siCheckBoxAbrirEmAbas").Checked = false;
                    Ui.Field<SiNumericUpDown>(form, "siNumericUpDownPorPag").Value = 20;
                    Ui.Click(Ui.Field<SiButton>(form, "siButtonGravar"));
                    Assert.Equal("The settings have been saved successfully!", Ui.Status(form));
                }
            });
            try
            {
                string file = File.ReadAllText(Path.Combine(Application.StartupPath, "localconfig.dat"));
                // The key typed above must not appear as plain text in localconfig.dat; nothing
                // else about the file's content is checked.
                Assert.DoesNotContain("ck_outra", file);
                // A restart: a new instance is read from the file (the static FileInfo caches Exists).
                ((FileInfo)typeof(LocalConfig).GetField("fileConfig", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null)).Refresh();
                // With the cached instance cleared, the next read of LocalConfig.Instancia has to
                // build a new object, so the values checked come from the file and not from
                // memory.
                typeof(LocalConfig).GetField("_instancia", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
                Assert.Equal("ck_outra", LocalConfig.Instancia.ApiKey);
                Ui.Run(() =>
                {
                    using (var form = Open())
                    {
                        Assert.Equal("ck_outra", Ui.Field<SiTextBox>(form, "siTextBoxApiKey").Text);
                        Assert.Equal("http://127.0.0.1/fotos", Ui.Field<SiTextBox>(form, "siTextBoxFtpURL").Text);
                        Assert.False(Ui.Field<SiCheckBox>(form, "siCheckBoxAbrirEmAbas").Checked);
                        Assert.Equal(20, Ui.Field<SiNumericUpDown>(form, "siNumericUpDownPorPag").Value);
                        // The URL was not typed in this test, so it must still hold the store's
                        // address.
                        Assert.Equal(Store.Url, Ui.Field<SiTextBox>(form, "siTextBoxURL").Text);
                    }
                });
            }
            finally
            {
                Store.Configure();
            }
        }

        /// <summary>
        /// With the right URL and secret, the status shows the versions StoreServer's system_status
        /// returns. A trailing slash gives the notice that the URL was changed. A wrong secret
        /// gives the store's 401 message in the shape SendRestful throws: status code, reason
        /// phrase, colon, message.
        /// </summary>
        [Theory]
        [InlineData("", "cs_woomanager", "Successfully connected\r\nWordPress: 5.5.1\r\nWooCommerce: 4.6.0")]
        [InlineData("/", "cs_woomanager", "Attention to the connection url has been changed.")]
        [InlineData("", "cs_errado", "Error when trying to connect: 401 Unauthorized: Consumer secret is invalid.")]
        public void TestarConnectsWithTheTypedValues(string urlSuffix, string secret, string expected)
        {
            // The form is kept outside a using block because the check ends after the click
            // returns; the test waits for labelConnecting to hide before reading the status.
            var form = Ui.Run(Open);
            Ui.Run(() =>
            {
                Ui.Field<SiTextBox>(form, "siTextBoxURL").Text = Store.Url + urlSuffix;
                Ui.Field<SiTextBox>(form, "siTextBoxApiSecret").Text = secret;
                Ui.Click(Ui.Field<SiButton>(form, "siButtonTest"));
            });
            Ui.WaitFor(() => !Ui.Field<Label>(form, "labelConnecting").Visible);
            Ui.Run(() =>
            {
                Assert.StartsWith(expected, Ui.Status(form));
                // In every case, the slash-ended one included, the URL box ends up holding
                // Store.Url exactly.
                Assert.Equal(Store.Url, Ui.Field<SiTextBox>(form, "siTextBoxURL").Text);
                form.Dispose();
            });
        }

        [Fact]
        public void TheImageAndApiCachesClear()
        {
            string image = Path.Combine(Application.StartupPath, "ImageCache", "x.png");
            Directory.CreateDirectory(Path.GetDirectoryName(image));
            File.WriteAllText(image, "x");
            // A fresh date and a one-item list give the category cache something for siButton2 to
            // clear.
            WooCommerceService.CacheCategorias.Data = DateTime.Now;
            WooCommerceService.CacheCategorias.Lista = new System.Collections.Generic.List<WooCommerceNET.WooCommerce.v3.ProductCategory> { new WooCommerceNET.WooCommerce.v3.ProductCategory() };
            Ui.Run(() =>
            {
                using (var form = Open())
                {
                    // siButton1 must delete the file in ImageCache and report it, and siButton2
                    // must leave CacheCategorias with no cache.
                    Ui.Click(Ui.Field<SiButton>(form, "siButton1"));
                    Assert.False(File.Exists(image));
                    Assert.Equal("Cache cleared successfully", Ui.Status(form));
                    Ui.Click(Ui.Field<SiButton>(form, "siButton2"));
                    Assert.False(WooCommerceService.CacheCategorias.TemCache);
                }
            });
        }
    }
}
