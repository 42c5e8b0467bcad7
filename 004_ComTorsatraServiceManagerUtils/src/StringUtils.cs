/*
 * String helpers for comparison, ASCII checks, line-end normalisation, joining collections into
 * delimited or multi-line text, random and sequential name generation, splitting, RTF escaping and
 * caret location. The joining methods build on one another: comma-separated output goes through
 * GetSeparatedString, and the uniqueness and pagination methods wrap that. ReplaceEndsOfLines runs
 * before ReplaceUnicodeCharsWithRtf, so newlines in RTF output come out as CRLF. The methods keep
 * no state, and randomness comes from a Random the caller supplies.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Com.Torsatra.ServiceManager.Utils
{
    public static class StringUtils
    {
        /// <summary>
        /// Chars with a code below this pass through ReplaceUnicodeCharsWithRtf unchanged; those at
        /// or above it are escaped.
        /// </summary>
        private const int ASCII_MAX_INDEX = 128;
        public const string END_OF_LINE = "\r\n";
        public const char EN_DASH = '–';

        #region Misc

        /// <summary>
        /// Pool of 36 symbols; GenerateRandomDigitsAndChars picks each output char from it by
        /// index.
        /// </summary>
        private const string digitsAndChars = "0123456789abcdefghijklmnopqrstuvwyxz";

        public static bool IsEqualStringsIgnoreCase(string s1, string s2)
        {
            // Both sides are trimmed and upper-cased first, so " ab " equals "AB"; a null argument
            // throws because methods are called on it.
            return s1.Trim().ToUpper().Equals(s2.Trim().ToUpper());
        }

        public static bool IsASCIIString(String unicodeString)
        {
            var unicodeEncoding = Encoding.ASCII;
            // Encoding.ASCII replaces each non-ASCII char with '?', so the round-tripped string
            // differs from the input when one is present, e.g. "é" comes back as "?".
            var bytes = unicodeEncoding.GetBytes(unicodeString);
            var convertedString = unicodeEncoding.GetString(bytes);
            return unicodeString == convertedString;
        }

        public static bool IsTrimmedEmptyString(this string s)
        {
            return (s == null) || (s.Trim().Length == 0);
        }

        public static string ReplaceEndsOfLines(this string text)
        {
            if (!string.IsNullOrEmpty(text) && text.Contains("\n"))
            {
                if (text.Contains(END_OF_LINE))
                {
                    // CRLF pairs are first collapsed to LF so the next Replace does not turn them
                    // into CR CR LF; mixed "a\r\nb\nc" becomes "a\r\nb\r\nc", and a lone CR is
                    // left alone.
                    text = text.Replace(END_OF_LINE, "\n");
                }
                text = text.Replace("\n", END_OF_LINE);
            }
            return text;
        }

        public static string[] Trim(string[] array)
        {
            var newArray = new List<string>();
            foreach (var item in array)
            {
                var trimmedItem = item.Trim();
                // Entries that are blank after trimming are dropped, so {" a", " "} yields {"a"}.
                if (trimmedItem != string.Empty)
                {
                    newArray.Add(trimmedItem);
                }
            }
            return newArray.ToArray();
        }

        public static string GetSeparatedString<T>(this ICollection<T> items, string delimiter)
        {
            return !CollectionUtils.IsEmpty(items) ? string.Join(delimiter, items) : string.Empty;
        }

        public static void FormatCommaSeparatedString<T>(IReadOnlyList<T> items, StringBuilder builder)
        {
            FormatCommaSeparatedString(items, builder, ", ");
        }

        public static void FormatCommaSeparatedString<T>(IReadOnlyList<T> items, StringBuilder builder, string delimiter)
        {
            if (items == null)
                throw new ArgumentNullException("items");
            if (builder == null)
                throw new ArgumentNullException("builder");
            for (var i = 0; i < items.Count; i++)
            {
                builder.Append(items[i]);
                // The delimiter goes only between items, never after the last one; an empty list
                // appends nothing.
                if (i < items.Count - 1)
                    builder.Append(delimiter);
            }
        }

        public static string GetCommaSeparatedString<T>(this ICollection<T> items)
        {
            return GetSeparatedString(items, ", ");
        }

        /// <summary>
        /// Returns comma separated string of items without duplicates
        /// </summary>
        public static string GetCommaSeparatedUniqueString<T>(this IReadOnlyList<T> items)
        {
            // Null or empty input returns early; otherwise duplicates are removed by Distinct,
            // using the items' default equality, before joining.
            if (items == null || !items.Any())
            {
                return string.Empty;
            }
            return GetCommaSeparatedString(items.Distinct().ToList());
        }

        public static string GetMultiLineString<T>(this ICollection<T> items)
        {
            return !CollectionUtils.IsEmpty(items) ? string.Join(END_OF_LINE, items) : string.Empty;
        }

        public static string GetPaginatedCommaSeparatedString<T>(IReadOnlyList<T> items, int pageItemsCount)
        {
            var pagesCount = Pager.GetPagesCount(items.Count, pageItemsCount);
            var paginatedLines = new List<string>();
            for (var pageNumber = 1; pageNumber <= pagesCount; pageNumber++)
            {
                var page = Pager.Page(items, pageNumber, pageItemsCount);
                var line = StringUtils.GetCommaSeparatedString(page);
                // Every line but the last ends with a comma, so the CRLF-joined pages still read
                // as one list, e.g. "a, b," then "c".
                if (pageNumber != pagesCount)
                {
                    line += ",";
                }
                paginatedLines.Add(line);
            }
            return StringUtils.GetMultiLineString(paginatedLines);
        }

        public static string GenerateRandomDigitsAndChars(int size, Random random)
        {
            var chars = new char[size];
            for (int i = 0; i < size; i++)
            {
                // random.Next(36) yields 0 to 35, always a valid index into the pool; size 0 gives
                // an empty string.
                chars[i] = digitsAndChars[random.Next(digitsAndChars.Length)];
            }
            return new string(chars);
        }

        public static string Repeat(char c, int count)
        {
            // The capacity is count, so a negative count throws ArgumentOutOfRangeException here.
            var result = new StringBuilder(count);
            for (int i = 0; i < count; i++)
            {
                result.Append(c);
            }
            return result.ToString();
        }

        public static string GenerateName<T>(ICollection<T> values, string pattern)
        {
            //1. Convert to strings
            ICollection<string> stringValues = new List<string>(values.Count);
            foreach (var value in values)
            {
                stringValues.Add(value.ToString());
            }
            //2. Generate new value
            int number = 0;
            string newValue;
            // Numbers are tried from 1 upward and the first formatted result absent from the
            // values wins: pattern "Item {0}" with "Item 1" and "Item 2" gives "Item 3"; the
            // comparison is case-sensitive.
            do
            {
                ++number;
                newValue = String.Format(pattern, number);
            } while (stringValues.Contains(newValue));
            return newValue;
        }

        public static string[] SplitAndTrim(this string s, char separator)
        {
            return SplitAndTrim(s, new string(new [] { separator }));
        }

        public static string[] SplitAndTrim(this string s, string separator)
        {
            // Null or whitespace-only input yields null rather than an empty array; otherwise
            // Split removes empty pieces and Trim removes whitespace-only ones.
            return IsTrimmedEmptyString(s) ? null : StringUtils.Trim(s.Split(new [] { separator }, StringSplitOptions.RemoveEmptyEntries));
        }

        /// <summary>
        /// http://stackoverflow.com/questions/3586129/incorrect-characters-in-sql-server-database
        /// </summary>
        public static byte[] ConvertDefaultEncodedStringToUtf8Bytes(string defaultString)
        {
            //get default encoded bytes
            byte[] defaultBytes = Encoding.Default.GetBytes(defaultString);

            //decode encoded bytes
            string decodedString = Encoding.UTF8.GetString(defaultBytes);

            //convert decoded string to utf-8 encoded bytes
            return Encoding.UTF8.GetBytes(decodedString);
        }

        public static string ReplaceUnicodeCharsWithRtf(string input)
        {
            var sb = new StringBuilder();
            input = ReplaceEndsOfLines(input);
            foreach (var ch in input)
            {
                var intCh = Convert.ToInt32(ch);
                if (intCh < ASCII_MAX_INDEX)
                {
                    sb.Append(ch);
                }
                else
                {
                    var rtfCommand = String.Format(@"\u{0};", intCh);
                    sb.Append(rtfCommand);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Converts the character offset pos into a 1-based row and a 0-based column by adding up
        /// line lengths, with delimiter appended to each line read.
        /// </summary>
        public static void CalcCaretPosition(out int row, out int column, string s, int pos, string delimiter)
        {
            row = 1;
            column = 0;
            var stringReader = new StringReader(s);
            string str;
            var retStr = new StringBuilder();
            while ((str = stringReader.ReadLine()) != null)
            {
                str += delimiter;
                retStr.Append(str);
                var firstRow = retStr.Length;
                if (pos < firstRow)
                {
                    // pos lies in this line, so its column is the line length minus the overshoot:
                    // for s "ab\r\ncd", delimiter CRLF and pos 5, the totals are 4 and then 8,
                    // giving column 4-(8-5)=1 on row 2. If pos is past the end, row ends one
                    // beyond the last line and column stays 0.
                    column = str.Length - (firstRow - pos);
                    return;
                }
                row++;
            }
        }

        #endregion
    }
}
