// Stand-in for the DevExpress type DevExpress.Data.Mask.Internal.DateTimeMaskFormatInfo (not served here), written from the callers in this tree: called members only.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace DevExpress.Data.Mask.Internal
{
    /// <summary>A date-time mask split into its elements. A one-letter standard format ("g", "T", ...)
    /// is first expanded through the culture's patterns.</summary>
    public class DateTimeMaskFormatInfo : IEnumerable<DateTimeMaskFormatElement>
    {
        private const string FieldLetters = "dMyghHmsfFtz";
        private readonly List<DateTimeMaskFormatElement> elements = new List<DateTimeMaskFormatElement>();

        public DateTimeMaskFormatInfo(DateTimeMaskValueKind valueKind, string mask, DateTimeFormatInfo formatInfo)
        {
            Parse(Expand(mask ?? string.Empty, formatInfo));
        }

        private static string Expand(string mask, DateTimeFormatInfo fi)
        {
            if (mask.Length != 1) return mask;
            switch (mask[0])
            {
                case 'd': return fi.ShortDatePattern;
                case 'D': return fi.LongDatePattern;
                case 't': return fi.ShortTimePattern;
                case 'T': return fi.LongTimePattern;
                case 'f': return fi.LongDatePattern + " " + fi.ShortTimePattern;
                case 'F': return fi.FullDateTimePattern;
                case 'g': return fi.ShortDatePattern + " " + fi.ShortTimePattern;
                case 'G': return fi.ShortDatePattern + " " + fi.LongTimePattern;
                case 'M': case 'm': return fi.MonthDayPattern;
                case 'Y': case 'y': return fi.YearMonthPattern;
                case 's': return fi.SortableDateTimePattern;
                case 'u': return fi.UniversalSortableDateTimePattern;
                default: return mask;
            }
        }

        private void Parse(string mask)
        {
            var literal = new StringBuilder();
            for (var i = 0; i < mask.Length;)
            {
                var c = mask[i];
                if (c == '\'' || c == '"')
                {
                    var end = mask.IndexOf(c, i + 1);
                    if (end < 0) end = mask.Length;
                    literal.Append(mask, i + 1, end - i - 1);
                    i = end + 1;
                }
                else if (c == '\\' && i + 1 < mask.Length)
                {
                    literal.Append(mask[i + 1]);
                    i += 2;
                }
                else if (FieldLetters.IndexOf(c) >= 0)
                {
                    FlushLiteral(literal);
                    var start = i;
                    while (i < mask.Length && mask[i] == c) i++;
                    elements.Add(new DateTimeMaskFormatElementFormattableByMask(mask.Substring(start, i - start)));
                }
                else
                {
                    literal.Append(c);
                    i++;
                }
            }
            FlushLiteral(literal);
        }

        private void FlushLiteral(StringBuilder literal)
        {
            if (literal.Length == 0) return;
            elements.Add(new DateTimeMaskFormatElementLiteral(literal.ToString()));
            literal.Clear();
        }

        public IEnumerator<DateTimeMaskFormatElement> GetEnumerator()
        {
            return elements.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
