using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace WooManager
{
    /// <summary>
    /// Keeps the local settings file unreadable as plain text: AES with a key derived from the
    /// system's name and the user's account, so the file reads back only for the same user.
    /// </summary>
    public static class Security
    {
        private static readonly byte[] Salt = Encoding.UTF8.GetBytes("WooManager.LocalConfig");

        private static Aes CreateAes()
        {
            var aes = Aes.Create();
            using (var derive = new Rfc2898DeriveBytes(QuameRa.Forms.Base.Local.LocalConfig.NomeSistema + Environment.UserName, Salt, 10000))
            {
                aes.Key = derive.GetBytes(32);
                aes.IV = derive.GetBytes(16);
            }
            return aes;
        }

        public static string Encrypt(string text)
        {
            using (var aes = CreateAes())
            using (var encryptor = aes.CreateEncryptor())
            {
                byte[] data = Encoding.UTF8.GetBytes(text);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }

        public static string Decrypt(string text)
        {
            using (var aes = CreateAes())
            using (var decryptor = aes.CreateDecryptor())
            {
                byte[] data = Convert.FromBase64String(text);
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }
    }
}
