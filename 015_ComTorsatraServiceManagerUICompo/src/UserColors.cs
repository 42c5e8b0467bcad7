/*
 * Maps integer color ids to fixed Color values held in a static dictionary filled once by the
 * static constructor. Named properties and the hex helper all read through getColorById.
 * GetBackColor is separate: it chooses a background from a color's brightness.
 */
using System.Drawing;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.UIComponents
{
    public static class UserColors
    {
        #region public Colors

        public const int ALT_ROW = 0;
        public const int BORDER = 1;
        public const int RED = 2;
        public const int GRAY = 3;
        public const int GREEN = 4;
        public const int ORANGE = 5;
        public const int BLUE = 6;
        public const int LINK = 7;
        public const int LIGHTBLUE = 8;
        public const int DARKBLUE = 9;
        public const int FOCUSED_ROW_BACK = 11;
        public const int CHANGED_VALUE_FORE = 12;
        #endregion

        /// <summary>
        /// Only the twelve ids added below exist; any other id, including 10, makes the lookup
        /// throw KeyNotFoundException.
        /// </summary>
        private static readonly IDictionary<int, Color> colors;

        static UserColors()
        {
            colors = new Dictionary<int, Color>();
            colors.Add(ALT_ROW, Color.White);
            colors.Add(BORDER, Color.FromArgb(211, 210, 210));
            colors.Add(BLUE, Color.FromArgb(224, 224, 224));
            colors.Add(LIGHTBLUE, Color.FromArgb(214, 233, 250));
            colors.Add(DARKBLUE, Color.FromArgb(37, 81, 133));
            colors.Add(LINK, Color.FromArgb(0, 58, 169));

            colors.Add(RED, Color.FromArgb(156, 0, 6));
            colors.Add(GRAY, Color.FromArgb(128, 128, 128));
            colors.Add(GREEN, Color.FromArgb(0, 128, 0));
            colors.Add(ORANGE, Color.FromArgb(200, 100, 0));

            colors.Add(FOCUSED_ROW_BACK, Color.FromArgb(214, 220, 227));
            // Same RGB as DARKBLUE.
            colors.Add(CHANGED_VALUE_FORE, Color.FromArgb(37, 81, 133));
        }

        public static Color getColorById(int colorConst)
        {
            return colors[colorConst];
        }

        public static string GetHexColorById(int colorId)
        {
            // ColorTranslator.ToHtml renders the color as an HTML color string; BORDER (211, 210,
            // 210) gives "#D3D2D2".
            return System.Drawing.ColorTranslator.ToHtml(getColorById(colorId));
        }

        public static Color FocusedRowBackColor
        {
            get
            {
                return getColorById(FOCUSED_ROW_BACK);
            }
        }

        public static Color ChangedValueForeColor
        {
            get
            {
                return getColorById(CHANGED_VALUE_FORE);
            }
        }

        public static Color GrayColor
        {
            get
            {
                return getColorById(GRAY);
            }
        }

        public static Color GreenColor
        {
            get
            {
                return getColorById(GREEN);
            }
        }

        public static Color RedColor
        {
            get
            {
                return getColorById(RED);
            }
        }

        public static Color OrangeColor
        {
            get
            {
                return getColorById(ORANGE);
            }
        }

        public static Color GetBackColor(Color color)
        {

            // The weights are the Rec. 709 luma coefficients and sum to 1, so the score runs 0 to
            // 255. White scores 255, above 150, and gets Gray. DARKBLUE (37, 81, 133) scores 7.88
            // + 57.92 + 9.58 = 75.4 and gets Color.Empty.
            if ((0.213 * color.R + 0.715 * color.G + 0.072 * color.B) > 150)
                return Color.Gray;
            else return Color.Empty;
        }

    }
}
