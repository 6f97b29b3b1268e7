/*
 * Decodes an image from a byte array, returning null for a null or empty array and for any data
 * that Image.FromStream cannot decode.
 */
using System;
using System.Drawing;
using System.IO;

namespace QuameRa.Forms.Base.Extensions
{
    public static class ByteExtensions
    {
        /// <summary>
        /// Converte Byte para Imagem
        /// </summary>
        public static Image ToImage(this byte[] b)
        {
            if (b == null || b.Length == 0)
            {
                return null;
            }
            try
            {
                // The stream is left open: the image reads from it for as long as it lives.
                var memoryStream = new MemoryStream();
                memoryStream.Write(b, 0, b.Length);
                // The stream must be rewound after writing, or FromStream would start reading
                // at the end and fail.
                memoryStream.Position = 0;
                return Image.FromStream(memoryStream);
            }
            catch
            {
                return null;
            }
        }
    }
}
