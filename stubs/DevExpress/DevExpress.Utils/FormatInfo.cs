// Stand-in for the DevExpress type DevExpress.Utils.FormatInfo (not served here), written from the callers in this tree: called members only.
using System;

namespace DevExpress.Utils
{
    /// <summary>How a value is formatted for display.</summary>
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }

        public string FormatString { get; set; } = string.Empty;

        public IFormatProvider Format { get; set; }

        /// <summary>The value formatted with <see cref="FormatString"/> (the plain text when none).</summary>
        public string GetDisplayText(object value)
        {
            if (value == null || value is DBNull) return string.Empty;
            if (string.IsNullOrEmpty(FormatString) || FormatType == FormatType.None) return Convert.ToString(value, Format);
            return FormatString.Contains("{") ? string.Format(Format, FormatString, value)
                : value is IFormattable formattable ? formattable.ToString(FormatString, Format) : value.ToString();
        }
    }
}
