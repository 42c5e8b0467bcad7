// Stand-in for the DevExpress type DevExpress.Data.Mask.NumericMaskManager (not served here), written from the callers in this tree: called members only.
using System;
using System.Globalization;

namespace DevExpress.Data.Mask
{
    /// <summary>A numeric mask: the text is read as a number by the culture and written back in the mask's
    /// format (a standard or custom .NET numeric format). An empty text stays empty when null input is allowed.</summary>
    public class NumericMaskManager : MaskManager
    {
        private readonly string formatString;
        private readonly CultureInfo culture;
        private readonly bool allowNull;
        private string editText = string.Empty;

        public NumericMaskManager(string formatString, CultureInfo culture, bool allowNull)
        {
            this.formatString = formatString ?? string.Empty;
            this.culture = culture ?? CultureInfo.CurrentCulture;
            this.allowNull = allowNull;
        }

        public override void SetInitialEditText(string initialEditText)
        {
            var text = (initialEditText ?? string.Empty).Trim();
            if (text.Length == 0)
            {
                editText = allowNull ? string.Empty : 0m.ToString(formatString, culture);
                return;
            }
            editText = decimal.TryParse(text, NumberStyles.Number, culture, out var value)
                ? value.ToString(formatString, culture)
                : string.Empty;
        }

        public override string GetCurrentEditText()
        {
            return editText;
        }
    }
}
