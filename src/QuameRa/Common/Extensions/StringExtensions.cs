/*
 * Holds string helpers used across the program: text cleanup, parsing to boolean, int, decimal and
 * color, format checks, and image loading. The cleanup helpers build on the params Replace
 * overload, and ToColor goes through FromHex and then ToRgbaHex. ToImageFromUrl keeps a disk cache
 * under the startup folder, backed by the shared ImageCache dictionary.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using WooManager.Service;
using System.Collections.Generic;
using System.IO;
using System.Net;
using QuameRa.Forms.Base.Extensions;

namespace QuameRa.Common.Extensions
{

	public static class StringExtensions
	{
		public static string RemoverAcentos(this string texto) //Remove os caractéres Latin1
		{
			if (string.IsNullOrEmpty(texto))
				return string.Empty;

			byte[] bytes = Encoding.GetEncoding("iso-8859-8").GetBytes(texto);
			return Encoding.UTF8.GetString(bytes, 0, bytes.Length);
		}

		public static string RemoverPontuacao(this string texto)
        {
			// The first argument is the replacement, so each listed string is deleted; null passes
			// through.
			texto = texto?.Replace("", "(", ")", "-", ".", ";", ",", "/", "\\");
			texto = texto?.Replace("", "'", "*", "+", "[", "]", "{", "}", "º", "ª", "°", "=", ":");
			return texto;
		}

		public static string RemoverNumeros(this string texto)
		{
			texto = texto?.Replace("", "0", "1", "2", "3", "4", "5", "6", "7");
			texto = texto?.Replace("", "8", "9");
			return texto;
		}

		public static string NormalizeExt(this string s) => s.ToUpper().RemoverAcentos().RemoverPontuacao();

		public static string ToSnakeCase(this string input)
		{
			if (string.IsNullOrEmpty(input))
				return input;

			Match startUnderscores = Regex.Match(input, @"^_+");
			// Leading underscores are kept as matched. An underscore then goes between each
			// lower-case letter or digit and a following capital: "_MyValue2X" becomes
			// "_my_value2_x".
			return startUnderscores + Regex.Replace(input.TrimStart('_'), @"([a-z0-9])([A-Z])", "$1_$2").ToLower();
		}

		public static bool IsEmail(this string s)
		{
			Regex regex = new Regex(@"^[A-Za-z0-9](([_\.\-]?[a-zA-Z0-9]+)*)@([A-Za-z0-9]+)(([\.\-]?[a-zA-Z0-9]+)*)\.([A-Za-z]{2,})$");
			return regex.IsMatch(s);
		}

		public static string Replace(this string text, string newString, params string[] oldStrings)
		{
			if (!string.IsNullOrEmpty(text))
			{
				if (oldStrings != null)
				{
					// Replacements run in array order, each on the previous result. Null or empty
					// entries are skipped, and null or empty text is returned as is.
					foreach (string oldString in oldStrings)
					{
						if (!string.IsNullOrEmpty(oldString))
							text = text.Replace(oldString, newString);
					}
				}
			}
			return text;
		}
		
		public static bool ToBoolean(this string text, bool padrao = false)
        {
			if (string.IsNullOrWhiteSpace(text))
				return padrao;

			// Numbers are checked first: "2" is true, while "0" and "-1" are false.
			if (decimal.TryParse(text, out decimal valor))
            {
				return valor > 0;
            }

			text = text.ToLower();
			// With padrao false, only yes-like words give true; with padrao true, only no-like
			// words give false, so unknown text falls back to padrao. Because Contains is used,
			// "none" counts as no.
			if (padrao == false)
			{
				if(text == "y" || text == "t" || text == "s" || text.Contains("yes") || text.Contains("sim") || text.Contains("true"))
					return true;
				return false;
			}

			if(text == "n" || text == "f" || text == "n" || text.Contains("no") || text.Contains("não") || text.Contains("nao") || text.Contains("false"))
				return false;
			return true;
		}

		public static bool IsBase64String(this string s)
		{
			s = s.Trim();
			return (s.Length % 4 == 0) && Regex.IsMatch(s, @"^[a-zA-Z0-9\+/]*={0,3}$", RegexOptions.None);
		}

		public static string ToShortDateString(this DateTime? data)
		{
			if (!data.HasValue)
				return null;
			return data.Value.ToString("dd/MM/yyyy");
		}

		public static Color ToColor(this string hex)
		{
			if (hex == null || hex.Length <= 0)
				return Color.Empty;

			if (!hex.StartsWith("#"))
			{
				hex = "#" + hex;
			}

			// Digits are read as RRGGBBAA: "#F80" becomes FF8800FF, which gives alpha 255, red
			// 255, green 136 and blue 0.
			FromHex(hex, out byte a, out byte r, out byte g, out byte b);
			return Color.FromArgb(a, r, g, b);
		}

		public static int ToInt(this string input)
		{
			if (int.TryParse(input, out int x))
			{
				return x;
			}
			return int.MinValue;
		}

		public static string OnlyDigits(this string input)
		{
			string validCharacters = @"\d";
			StringBuilder sbChars = new StringBuilder();

			foreach (Match match in Regex.Matches(input, validCharacters))
			{
				sbChars.Append(match);
			}

			return sbChars.ToString();
		}



		private static void FromHex(string hex, out byte a, out byte r, out byte g, out byte b)
		{
			hex = ToRgbaHex(hex);

			uint value;
			if (hex == null || !uint.TryParse(hex, System.Globalization.NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value))
			{
				throw new ArgumentException("Hexadecimal string is not in the correct format.", "hex");
			}

			a = (byte)value;
			r = (byte)(value >> 24);
			g = (byte)(value >> 16);
			b = (byte)(value >> 8);
		}

		private static string ToRgbaHex(string hex)
		{
			hex = hex.StartsWith("#") ? hex.Substring(1) : hex;

			if (hex.Length == 8)
			{
				return hex;
			}

			// Six digits get FF alpha appended, and three or four digits are each doubled, with
			// three getting alpha FF. Any other length returns null, which FromHex reports as
			// ArgumentException.
			if (hex.Length == 6)
			{
				return hex + "FF";
			}

			if (hex.Length < 3 || hex.Length > 4)
			{
				return null;
			}

			string a = char.ToString(hex[0]);
			string b = char.ToString(hex[1]);
			string c = char.ToString(hex[2]);
			string d = hex.Length == 3 ? "F" : char.ToString(hex[3]);

			return a + a + b + b + c + c + d + d;
		}
		public static decimal ToDecimal(this string valor)
		{
			if (string.IsNullOrEmpty(valor))
				return 0;

			try
			{
				// Whichever of comma and dot comes last is the decimal mark: "1.234,56" and
				// "1,234.56" both become "1234,56".
				if (valor.Contains(",") && valor.Contains("."))
				{
					if (valor.IndexOf(',') > valor.IndexOf('.'))
						valor = valor.Replace(".", "");
					else
						valor = valor.Replace(",", "").Replace(".", ",");
				}
				else if (valor.Contains("."))
				{
					valor = valor.Replace(".", ",");
				}

				// A minus anywhere makes the result negative; the sign is stripped along with the
				// letters and then put back in front.
				if (valor.Contains("-"))
				{
					valor = RemoverLetrasePontos(valor);
					valor = "-" + valor;
				}
				else
					valor = RemoverLetrasePontos(valor);

				// The text now has a comma as decimal separator, whatever the user's culture.
				return decimal.Parse(valor, CultureInfo.GetCultureInfo("pt-BR"));
			}
			catch
			{
				// -999 is returned for any parse failure, such as "1,2,3", which keeps two commas
				// after cleanup.
				return -999;
			}
		}

		public static string RemoverLetrasePontos(this string texto)
		{
			texto = texto.Replace("²", "");
			texto = texto.Replace("³", "");
			string k = "";
			foreach (char c in texto)
			{
				if (Char.IsNumber(c))
				{
					// Numeric characters with a code of 253 or above are dropped. Everything
					// except digits and commas is discarded.
					if (c >= 253)
						continue;
					k += c.ToString();
				}
				else if (c == ',')
				{
					k += c.ToString();
				}
			}
			return k;
		}

		/// <summary>
		/// Keyed by the URL plus "True" or "False" for thumb; entries are added only when saving to
		/// disk fails.
		/// </summary>
		public static Dictionary<string, Image> ImageCache = new Dictionary<string, Image>();

		public static async Task<Image> ToImageFromUrl(this string file, bool thumb = false)
		{
			// The file name is the Md5FromString result for the URL, with a tb_ prefix for
			// thumbnails, so full images and thumbnails get separate files.
			var normaliza = (thumb ? "tb_" : "") + WooManager.Funcoes.Funcoes.Md5FromString(file) + ".png";
			try
			{
				var dirCache = new DirectoryInfo(Application.StartupPath + "\\ImageCache\\");
				if(!dirCache.Exists)
				{
					try
					{
						dirCache.Create();
					}
					catch { }
				}

				var fileImage = new FileInfo(Path.Combine(dirCache.FullName, normaliza));
				// A cached file younger than five hours wins over both the memory cache and a
				// download.
				if (fileImage.Exists && DateTime.Now - fileImage.LastWriteTime < TimeSpan.FromHours(5))
				{
					return Image.FromFile(fileImage.FullName);
				}

				if (ImageCache.ContainsKey(file + thumb.ToString()))
				{
					return ImageCache[file + thumb.ToString()];
				}

				// Only absolute http or https URLs are downloaded; anything else returns null.
				bool result = Uri.TryCreate(file, UriKind.Absolute, out Uri uriResult)
				&& (uriResult.Scheme == Uri.UriSchemeHttp || uriResult.Scheme == Uri.UriSchemeHttps);

				if(result)
				{
					WooCommerceService.AddLog("Download da imagem " + uriResult);
					byte[] data;
					using (var wc = new WebClient())
					{
						data = await wc.DownloadDataTaskAsync(uriResult);
					}
					if (data != null)
					{
						var img = data.ToImage();
						// Thumbnails are resized with 64 and Horizontal, while full images keep
						// their width and height; both are asked for 24-bit RGB.
						if (thumb)
							img = img.Resize(64, Forms.Base.Extensions.Orientacao.Horizontal, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
						else
							img = img.Resize(img.Width, img.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);

						try
                        {
							img.Save(fileImage.FullName);
						}
						catch (Exception exx) {
							WooCommerceService.AddLog("Falha ao salvar imagem HTTP " + exx.Message);
							if (!ImageCache.ContainsKey(file + thumb.ToString()))
								ImageCache.Add(file + thumb.ToString(), img);
						}
						return img;
					}
					return null;
				}
				return null;
			}
			catch (Exception ex)
			{
				WooCommerceService.AddLog("Falha ao baixar imagem HTTP " + ex.Message);
				return null;
			}
		}
	}
}
