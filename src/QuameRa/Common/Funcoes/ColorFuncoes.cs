using System.Drawing;

namespace QuameRa.Common.Funcoes
{
    public static class ColorFuncoes
    {
        /// <summary>
        /// Black on light back colours, white on dark ones (perceived brightness).
        /// </summary>
        public static Color GetForeColor(Color backColor)
        {
            double brilho = (0.299 * backColor.R + 0.587 * backColor.G + 0.114 * backColor.B) / 255;
            return brilho > 0.5 ? Color.Black : Color.White;
        }
    }
}
