/*
 * Formats a byte count as a size string, dividing by 1024 per unit step up to TB.
 */
using System;

namespace QuameRa.Common.Extensions
{
    public static class LongExtensions
    {
        public static string ToSizeString(this long length)
        {
            string[] sizes = { "B", "KB", "MB", "GB", "TB" };
            double len = length;
            int order = 0;
            // 1536 divides once to 1.5 and prints as "1.5 KB"; negative counts never enter the
            // loop.
            while (len >= 1024 && order < sizes.Length - 1)
            {
                order++;
                len /= 1024;
            }

            return String.Format("{0:0.##} {1}", len, sizes[order]);
        }
    }
}
