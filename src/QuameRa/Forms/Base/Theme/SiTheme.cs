/*
 * Single shared palette for the forms: TemaAtual creates one SiTheme on first access and returns
 * that same instance every time after. Colours come from hex-style strings passed through ToColor
 * or from Color constants, and only derived classes can change them, because the setters and the
 * constructor are protected.
 */
using QuameRa.Common.Extensions;
using System.Drawing;

namespace QuameRa.Forms.Base.Theme
{
    public class SiTheme
    {
        /// <summary>
        /// The protected constructor stops other code from creating palettes, so outside subclasses
        /// TemaAtual is the only way to reach the theme.
        /// </summary>
        protected SiTheme() { }

        private static SiTheme _temaAtual;

        public static SiTheme TemaAtual
        {
            get
            {
                if (_temaAtual is null)
                    _temaAtual = new SiTheme();
                return _temaAtual;
            }
        }

        public Color PrimaryColor { get; protected set; } = "00A0D2".ToColor();
        public Color SecondaryColor { get; protected set; } = "0073AA".ToColor();

        public Color PrimaryTextColor { get; protected set; } = "FFFFFF".ToColor();
        public Color SecondaryTextColor { get; protected set; } = "FFFFFF".ToColor();

        public Color BackgroundColor { get; protected set; } = Color.White;
        public Color BackgroundSecondaryColor { get; protected set; } = "333333".ToColor();

        public Color DarkColor { get; protected set; } = "222222".ToColor();

        public Color BackgroundTextColor { get; protected set; } = Color.Black;

        public Color SucessColor { get; protected set; } = "18D100".ToColor();
        public Color ErrorColor { get; protected set; } = "E86868".ToColor();
        public Color WarningColor { get; protected set; } = "E5E868".ToColor();
        public Color AlertColor { get; protected set; } = "E8A668".ToColor();


        public Color PrimaryCreamColor { get; protected set; } = "E8F6FF".ToColor();
        public Color SucessCreamColor { get; protected set; } = "E7FFEE".ToColor();
        public Color ErrorCreamColor { get; protected set; } = "FFE8E8".ToColor();
        public Color WarningCreamColor { get; protected set; } = "FEFFE8".ToColor();
        public Color AlertCreamColor { get; protected set; } = "FFF3E8".ToColor();

    }
}
