/*
 * Stand-in for the MarkupConverter library (its original needs WPF): RTF to HTML hands on to
 * RtfPipe; HTML to RTF converts the markup that product descriptions use (paragraphs, line breaks,
 * bold, italic, underline and character entities) and drops other tags.
 */
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace MarkupConverter
{
    public static class RtfToHtmlConverter
    {
        public static string ConvertRtfToHtml(string rtf)
        {
            return string.IsNullOrWhiteSpace(rtf) ? "" : RtfPipe.Rtf.ToHtml(rtf);
        }
    }

    public static class HtmlToRtfConverter
    {
        private static readonly Regex Token = new Regex(@"<\s*(/?)\s*([a-zA-Z0-9]+)[^>]*?(/?)\s*>|[^<]+|<", RegexOptions.Compiled);

        public static string ConvertHtmlToRtf(string html)
        {
            var rtf = new StringBuilder(@"{\rtf1\ansi\deff0{\fonttbl{\f0\fnil Segoe UI;}}\pard\f0\fs20 ");
            bool paragraphOpen = false;
            foreach (Match m in Token.Matches(html ?? ""))
            {
                if (!m.Groups[2].Success)
                {
                    string text = Regex.Replace(WebUtility.HtmlDecode(m.Value), @"\s+", " ");
                    if (!paragraphOpen) text = text.TrimStart();
                    if (text.Length == 0) continue;
                    paragraphOpen = true;
                    foreach (char c in text)
                    {
                        if (c == '\\' || c == '{' || c == '}') rtf.Append('\\').Append(c);
                        else if (c > 127) rtf.Append(@"\u").Append((int)(short)c).Append('?');
                        else rtf.Append(c);
                    }
                    continue;
                }
                bool closing = m.Groups[1].Value == "/";
                switch (m.Groups[2].Value.ToLowerInvariant())
                {
                    case "b":
                    case "strong": rtf.Append(closing ? @"\b0 " : @"\b "); break;
                    case "i":
                    case "em": rtf.Append(closing ? @"\i0 " : @"\i "); break;
                    case "u": rtf.Append(closing ? @"\ulnone " : @"\ul "); break;
                    case "br": rtf.Append(@"\line "); break;
                    case "p":
                    case "div":
                    case "li":
                    case "h1":
                    case "h2":
                    case "h3":
                        if (paragraphOpen) rtf.Append(@"\par ");
                        paragraphOpen = false;
                        break;
                }
            }
            return rtf.Append('}').ToString();
        }
    }
}
