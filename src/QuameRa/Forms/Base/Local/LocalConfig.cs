/*
 * Keeps the program's local settings as a single instance. That instance is written to a file
 * beside the executable as JSON passed through WooManager.Security.Encrypt, and is read back
 * through Decrypt. Instancia creates a default instance on first use and then calls Load, which
 * replaces it with the stored one when the file exists and can be read. Save writes whatever
 * Instancia returns.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace QuameRa.Forms.Base.Local
{
    public class LocalConfig
    {
        public static string NomeSistema { get; set; } = "WooManager";

        /// <summary>
        /// Local para salvar configurações do sistema
        /// </summary>
        private static FileInfo fileConfig = new FileInfo(Path.Combine(Application.StartupPath, "localconfig.dat"));
        /// <summary>
        /// Static initialisers run in textual order, so this uses the value NomeSistema has at type
        /// initialisation; setting NomeSistema later does not move this folder.
        /// </summary>
        public static DirectoryInfo dirTempImage = new DirectoryInfo(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), NomeSistema));

        private static LocalConfig _instancia = null;
        public static LocalConfig Instancia
        {
            get
            {
                if (_instancia == null)
                {
                    _instancia = new LocalConfig();
                    // If Load finds no file or fails, _instancia keeps the defaults just created,
                    // so Instancia never returns null.
                    Load();
                }
                return _instancia;
            }
        }

        public static bool ConfigExists { get => File.Exists(fileConfig.FullName); }

        /// <summary>
        /// Login Usados
        /// </summary>
        public List<string> Logins = new List<string>();

        public List<string> Empresas = new List<string>();

        private LocalConfig()
        {
            // A failure to create the folder is swallowed, so construction does not throw because
            // of it.
            if (!dirTempImage.Exists) { try { dirTempImage.Create(); } catch { } }
        }

        public bool HeaderAuth { get; set; } = true;
        public bool AbrirEmAbas { get; set; } = true;
        public int RegistrosPorPagina { get; set; } = 50;
        public int TempoDeCacheMinutos { get; set; } = 5;
        public string ApiKey { get; set; }
        public string ApiSecret { get; set; }
        public string ApiUrl { get; set; }
        public bool IgnoreSSL { get; set; } = false;
        public int ImgAltura { get; set; }
        public int ImgLargura { get; set; } = 0;
        public bool RedimensionarNovasImagens { get; set; } = false;

        public string FtpHost { get; set; } = null;
        public string FtpUser { get; set; } = null;
        public string FTPSenha { get; set; } = null;
        public string FTPUrlPath { get; set; } = null;

        public static bool Save()
        {

            try
            {
                if (!fileConfig.Directory.Exists)
                {
                    fileConfig.Directory.Create();
                }

                String s = Newtonsoft.Json.JsonConvert.SerializeObject(Instancia);
                // Encoding.Default is used both here and in Load; the two must match for the
                // stored text to read back.
                File.WriteAllText(fileConfig.FullName, WooManager.Security.Encrypt(s), Encoding.Default);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static bool Load()
        {
            try
            {
                if (fileConfig.Exists)
                {
                    String s = File.ReadAllText(fileConfig.FullName, Encoding.Default);
                    // Any failure to read, decrypt or parse lands in the catch and returns false,
                    // leaving the previous instance in place.
                    _instancia = JsonConvert.DeserializeObject<LocalConfig>(WooManager.Security.Decrypt(s));
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }
    }
}
