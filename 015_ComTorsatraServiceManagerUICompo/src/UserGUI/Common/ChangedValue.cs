/*
 * Tracks whether values read through getters differ from the values they had when tracking began,
 * and supplies DevExpress markup templates. ChangedValue snapshots its getter once at
 * construction, and ChangedValues is true as soon as any tracked value differs. DevExpressHtmlTags
 * rewrites size and color tags as font tags and line ends as break tags for tooltip text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.Common
{
    public class ChangedValue
    {
        private readonly object initialValue;
        private readonly Func<object> getValueFunc;

        public ChangedValue(Func<object> getValueFunc)
        {
            this.getValueFunc = getValueFunc;
            // The getter runs here, so the control must already hold its starting value when this
            // object is created.
            initialValue = getValueFunc(); 
        }

        public bool Changed()
        {
            // object.Equals treats two nulls as equal and compares boxed values by value, so 5
            // then 5 is unchanged, but a boxed int 5 against a long 5 counts as changed.
            return !Equals(initialValue, getValueFunc());
        }
    }

    public class ChangedValues
    {
        private readonly List<ChangedValue> changedValues;

        public ChangedValues(params ChangedValue[] changedValues)
        {
            this.changedValues = new List<ChangedValue>(changedValues);
        }

        public bool Changed()
        {
            // Any stops at the first changed entry, and an empty list yields false.
            return changedValues.Any(group => group.Changed());
        }

        public void Add(ICollection<ChangedValue> changedValue)
        {
            changedValues.AddRange(changedValue);
        }
    }
    
    public static class DevExpressHtmlTags 
    {
        public const string NBSP = "<nbsp>";

        public const string BOLD = "<b>{0}</b>";

        public const string STRIKEOUT = "<s>{0}</s>";

        public const string STRIKEOUT_OPEN = "<s>";

        public const string STRIKEOUT_CLOSE = "</s>";

        public const string ITALIC = "<i>{0}</i>";

        public const string UNDERLINE = "<u>{0}</u>";

        public const string LINK = "<href={0}>{1}</href>";

        public const string COLOR = "<color={0}>{1}</color>";

        public const string BACKCOLOR = "<backcolor={0}>{1}</backcolor>";

        public const string COLOR_GRAY = "<color=gray>{0}</color>";

        public const string COLOR_GRAY_OPEN = "<color=gray>{0}</color>";

        public const string COLOR_CLOSE = "</color>";

        public const string BREAK = "<br>";

        public const string HYPERLINK = "<href>{0}</href>";

        public const string IMAGE = "<image={0}>";

        public const string FONT_SIZE_OPEN = "<font size={0}>";

        public const string FONT_COLOR_GRAY_OPEN = "<font color=#AAAAAA>";

        public const string FONT_COLOR = "<font color={0}>{1}</font>";

        public const string FONT_CLOSE = "</font>";

        public const string SIZE = "<size={0}>{1}</size>";

        public const string SIZE_OPEN = "<size={0}>";

        public const string SIZE_CLOSE = "</size>";

        public const string CENTER = "<center>{0}</center>";

        public const string SUPERSCRIPT = "<sup>{0}</sup>";

        /// <summary>
        /// Zamenjuje DevExpress tagove koji nisu "Standard html" u <code>toolTiptext</code> za Hint polja u GUI.
        /// </summary>
        /// <param name="text">Originalni hint tekst</param>
        /// <returns>hint tekst sa "Standard html" tagovima</returns>
        public static string ConvertToStandardHtmlTags(string text)
        {
            // Null, empty and whitespace-only text is returned unchanged, without line-end
            // conversion.
            if (string.IsNullOrWhiteSpace(text))
            {
                return text;
            }

            var builder = new System.Text.StringBuilder(text);
            // Only the opening prefix is replaced, so "<size=12>x</size>" becomes "<font
            // size=12>x</font>" once the closing tag below is swapped too.
            builder.Replace("<size=", "<font size=");
            builder.Replace(SIZE_CLOSE, FONT_CLOSE);
            builder.Replace("<color=", "<font color=");
            builder.Replace(COLOR_CLOSE, FONT_CLOSE);
            ReplaceEndOfLines(builder);
            return builder.ToString();
        }

        private static void ReplaceEndOfLines(System.Text.StringBuilder builder)
        {
            // The two-character CRLF goes first, because replacing "\n" first would leave a stray
            // "\r" before each break, turning "a\r\nb" into "a\r<br>b" instead of "a<br>b".
            builder.Replace("\r\n", BREAK);
            builder.Replace("\n", BREAK);
        }

        public static string ReplaceEndOfLines(string text)
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder(text);
            ReplaceEndOfLines(builder);
            return builder.ToString();
        }
    }
}
