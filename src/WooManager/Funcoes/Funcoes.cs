using System;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using QuameRa.Forms.Base.Local;

namespace WooManager.Funcoes
{
    public static class Funcoes
    {
        /// <summary>
        /// Lower-case hex MD5 of the text's UTF-8 bytes (names of the image cache files).
        /// </summary>
        public static string Md5FromString(string text)
        {
            using (var md5 = MD5.Create())
            {
                var sb = new StringBuilder();
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(text ?? "")))
                    sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }

        /// <summary>
        /// Sends the local file by FTP to FtpHost with FtpUser/FTPSenha and returns the URL where it
        /// is served over HTTP: FTPUrlPath followed by the file's name.
        /// </summary>
        public static async Task<string> UploadImage(string localPath)
        {
            var config = LocalConfig.Instancia;
            string host = config.FtpHost.Contains("://") ? config.FtpHost : "ftp://" + config.FtpHost;
            string fileName = Path.GetFileName(localPath);

            var request = (FtpWebRequest)WebRequest.Create(host.TrimEnd('/') + "/" + fileName);
            request.Method = WebRequestMethods.Ftp.UploadFile;
            request.Credentials = new NetworkCredential(config.FtpUser, config.FTPSenha);
            request.UseBinary = true;
            byte[] data = File.ReadAllBytes(localPath);
            using (Stream stream = await request.GetRequestStreamAsync())
                await stream.WriteAsync(data, 0, data.Length);
            using (await request.GetResponseAsync()) { }

            return config.FTPUrlPath.TrimEnd('/') + "/" + fileName;
        }
    }
}
