/*
 * Extension methods that encode an image as PNG bytes and resize it in three ways: to an exact
 * size, by a percentage, or to a target width or height with the other side kept in proportion.
 * The percentage and proportional overloads only work out the target size. They then pass it to
 * the exact-size overload, which does all the drawing. Every method returns null when given a null
 * image.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace QuameRa.Forms.Base.Extensions
{
    public static class ImageExtensions
    {
        public static byte[] ToBytes(this Image img)
        {
            if (img == null)
                return null;

            byte[] imgBytes = new byte[0];
            // The image is copied into a Bitmap, so any source image can be saved as PNG. ToArray
            // returns the whole buffer whatever the stream position.
            using (Bitmap bmp = new Bitmap(img))
            using (MemoryStream ms = new MemoryStream())
            {
                bmp.Save(ms, ImageFormat.Png);
                ms.Flush();
                imgBytes = ms.ToArray();
            }
            return imgBytes;
        }

        public static Image Resize(this Image srcImage, int newWidth, int newHeight, PixelFormat pf = PixelFormat.Format24bppRgb)
        {
            if (srcImage != null)
            {
                // The source is stretched to exactly newWidth by newHeight in the requested pixel
                // format, 24-bit RGB by default, so the aspect ratio is not kept here.
                Bitmap newImage = new System.Drawing.Bitmap(newWidth, newHeight, pf);
                newImage.MakeTransparent();
                using (Graphics gr = Graphics.FromImage(newImage))
                {
                    gr.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    gr.DrawImage(srcImage, 0, 0, newWidth, newHeight);
                    gr.Dispose();
                    return newImage;
                }
            }

            return null;
        }

        public static Image Resize(this Image img, decimal percentual, PixelFormat pf = PixelFormat.Format24bppRgb)
        {
            if (img != null)
            {
                // Sizes are truncated toward zero. A 250x120 image at 50 gives 125x60, and at 33.3
                // gives 83x39.
                int newWidth = (int) (img.Width * percentual / 100);
                int newHeight = (int) (img.Height * percentual / 100);
                return img.Resize(newWidth, newHeight, pf);
            }

            return null;
        }

        /// <summary>
        /// Redimensiona uma imagem
        /// </summary>
        /// <param name="srcImage">Image</param>
        /// <param name="newSize">Tamanho a ser recalculado</param>
        /// <param name="orientacao">Qual tamanho deve ser mantido</param>
        public static Image Resize(this Image srcImage, int newSize, Orientacao orientacao, PixelFormat pf = PixelFormat.Format24bppRgb)
        {
            if (srcImage != null)
            {
                // Horizontal keeps newSize as the width and scales the height with integer
                // division, so 800x600 at 400 gives 400x300. Vertical does the same with the
                // height.
                if(orientacao == Orientacao.Horizontal)
                {
                    var altura = (newSize * srcImage.Height) / srcImage.Width;
                    return srcImage.Resize(newSize, altura, pf);
                }
                else
                {
                    var largura = (newSize * srcImage.Width) / srcImage.Height;
                    return srcImage.Resize(largura, newSize, pf);
                }
            }
            else
                return null;
        }
    }
}
