/*
 * Normalizes delimited text and loads it into a DataTable. VerifyContent finds the separator in
 * the first line outside quotes, parses every line with quote handling, checks that each line has
 * the header's field count, and rewrites the text with ';' and minimal quoting. GetDataTable reads
 * that rewritten form. Quoted fields are parsed by FindFirstSingleQuotePosition, and the unquoted
 * runs between them by ParseLine.
 */
using Com.Torsatra.ServiceManager.Helpers.Properties;
using Com.Torsatra.ServiceManager.Utils;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Com.Torsatra.ServiceManager.Helpers
{
    /// <summary>
    /// Parse CSV format
    /// </summary>
    public static class CSVHelper
    {
        /// <summary>
        /// Read once when the type initializes, so a later culture change has no effect; used as
        /// the fallback when no separator is found.
        /// </summary>
        private static readonly string systemSeparator =
            CultureInfo.CurrentCulture.TextInfo.ListSeparator;
        /// <summary>
        /// Order sets priority: FindSeparator returns the first one present, so a line holding both
        /// ',' and ';' counts as comma-separated.
        /// </summary>
        private static readonly string[] allowableSeparators = { ",", ";", systemSeparator };

        private const char QUOTE = '"';
        private const string DOUBLE_QUOTE = "\"\"";

        /// <summary>
        /// Create string from list.
        /// </summary>
        /// <param name="line">text of line</param>
        /// <param name="separator">delimiter between elements</param>
        public static string GetLine(IList<string> line, string separator = ";")
        {
            // Fields are appended unquoted; ["a","b"] gives "a;b" and an empty list gives an empty
            // string.
            var str = new StringBuilder();
            for (int i = 0; i < line.Count; ++i)
            {
                str.Append(line[i]);
                if (i != line.Count - 1)
                {
                    str.Append(separator);
                }
            }

            return str.ToString();
        }

        /// <summary>
        /// A plain split with no quote handling; an empty string yields one empty field.
        /// </summary>
        private static IEnumerable<string> ParseLine(string s, string delimiter)
        {
            return s.Split(new[] { delimiter }, StringSplitOptions.None);
        }

        /// <summary>
        /// Holds the rewritten text and the separator detected in the input, not the ';' used in
        /// the output.
        /// </summary>
        public struct VerifiredData
        {
            public string content;
            public string separator;
        }

        public static VerifiredData VerifyContent(string content)
        {
            VerifiredData result;
            result.separator = FindSeparator(content) ?? systemSeparator;

            var sb = new StringBuilder();
            using (var stringReader = new StringReader(content))
            {
                // 1-based number of the current line, attached to any CSVException raised for it.
                var cntLine = 1;
                var cntColumns = -1;
                string line;
                while ((line = stringReader.ReadLine()) != null)
                {
                    //Генерируем заново контент, чтобы убрать лишние кавычки
                    // и заменить разделители полей на стандартный ';'
                    try
                    {
                        var fields = ParseLineWithQuotes(line, result.separator);
                        // Every line is rewritten with ';' and with quotes kept only on fields that
                        // hold ';' or a quote. With a ',' separator, "a""b",c becomes "a""b";c.
                        // GetDataTable expects this form.
                        sb.AppendLine(string.Join(";", fields.Select(QuoteField)));

                        if (cntColumns < 0)
                        {
                            // first line
                            cntColumns = fields.Length;
                            // A header with an exact, case-sensitive "Agent" column must also
                            // contain "AgentCampaign".
                            if (fields.Any(r => r.Equals("Agent")))
                            {
                                if (!fields.Any(r => r.Equals("AgentCampaign")))
                                    throw new CSVException(Resources.CSV_ERROR_AGENTCAMPAING_IS_REQUIRED);
                            }
                        }
                        else if (cntColumns != fields.Length)
                        {

                            throw new CSVException(Resources.CSV_ERROR_DIFFERENT_NUMBER_OF_FIELDS);
                        }

                        ++cntLine;
                    }
                    catch (CSVException e)
                    {
                        // Wraps both these checks and parser errors, such as an unclosed quote, so
                        // the caller learns the failing line.
                        throw new CSVException(cntLine, e.Message);
                    }
                }
            }

            result.content = sb.ToString();
            return result;
        }

        /// <summary>
        /// Quotes only fields containing ';' or a quote and doubles inner quotes, so a;b becomes
        /// "a;b"; a comma stays unquoted because the output separator is ';'.
        /// </summary>
        private static string QuoteField(string field)
        {
            if (field.IndexOf(';') == -1 && field.IndexOf(QUOTE) == -1) return field;
            return QUOTE + field.Replace(QUOTE.ToString(), DOUBLE_QUOTE) + QUOTE;
        }

        public static bool HasSeparator(string text)
        {
            return FindSeparator(text) != null;
        }

        /// <summary>
        /// Quoted runs are removed first, so separators inside quotes don't count; the regex does
        /// not cross newlines. Returns null for empty text or when no allowable separator appears.
        /// </summary>
        private static string FindSeparator(string text)
        {
            //Убираем разграничители в подстроках
            var tmp = Regex.Replace(text, "\".*?\"", string.Empty);

            //Находим подстроку, содержащую разделители
            var firstLine = new StringReader(tmp).ReadLine();
            if (firstLine == null) return null;

            foreach (var separator in allowableSeparators)
            {
                if (firstLine.IndexOf(separator, StringComparison.Ordinal) != -1)
                {
                    return separator;
                }
            }
            return null;
        }

        public static string[] ParseLineWithQuotes(string s)
        {
            return ParseLineWithQuotes(s, FindSeparator(s) ?? systemSeparator);
        }
        private static string[] ParseLineWithQuotes(string s, string separator)
        {
            var i = 0;
            var parsed = new List<string>();
            var length = s.Length;
            // '<=' lets a trailing separator after a quoted field add an empty field: for "x";
            // (length 4), i becomes 4, no quote is found, and Substring(4) adds "".
            while (i <= length)
            {
                var previousQuote = s.IndexOf(QUOTE, i);
                if (previousQuote == -1)
                {
                    parsed.AddRange(ParseLine(s.Substring(i), separator));
                    break;
                }

                if (previousQuote != i)
                {
                    // Drops the one character before the quote, which is taken to be the
                    // separator: for a;"b" this passes "a".
                    parsed.AddRange(ParseLine(s.Substring(i, previousQuote - i - 1), separator));
                }

                var currentQuote = FindFirstSingleQuotePosition(s, previousQuote);

                if (currentQuote == -1)
                    throw new CSVException(Resources.CSV_ERROR_QUOTE_NOT_FOUND);

                //Убираем двойные кавычки в полях
                parsed.Add(s.Substring(previousQuote + 1, currentQuote - previousQuote - 1)
                    .Replace(DOUBLE_QUOTE, QUOTE.ToString()));

                i = currentQuote + 1;
                i += separator.Length;
            }
            return parsed.ToArray();
        }

        /// <summary>
        /// Skips "" pairs recursively. For "a""b", the opening quote is at 0 and the quote at 2
        /// starts a pair, so the search resumes after 3 and returns 5; the field a""b then becomes
        /// a"b. Returns -1 if the field is never closed.
        /// </summary>
        private static int FindFirstSingleQuotePosition(string s, int previousQuote)
        {
            var currentQuote = s.IndexOf(QUOTE, previousQuote + 1);
            var doubleQuotePos = s.IndexOf(DOUBLE_QUOTE, previousQuote + 1, StringComparison.InvariantCulture);
            if (doubleQuotePos != -1 && doubleQuotePos == currentQuote)
            {
                currentQuote = FindFirstSingleQuotePosition(s, currentQuote + 1);
            }

            return currentQuote;
        }

        /// <summary>
        /// Expects the ';'-separated text from VerifyContent; the first line gives the column
        /// names, all of type string.
        /// </summary>
        public static DataTable GetDataTable(string csvFile)
        {
            DataTable result = new DataTable();

            using (StringReader sr = new StringReader(csvFile))
            {
                string[] columns = ParseLineWithQuotes(sr.ReadLine(), ";");

                foreach (string column in columns)
                {
                    if (!StringUtils.IsTrimmedEmptyString(column))
                    {
                        DataColumn dc = new DataColumn(column, typeof(string));
                        result.Columns.Add(dc);
                    }
                }

                string line;

                while ((line = sr.ReadLine()) != null)
                {
                    columns = ParseLineWithQuotes(line, ";");
                    result.Rows.Add(CopyRowData(columns, result.NewRow()));
                }
            }

            // Marks the loaded rows Unchanged so that later edits are tracked against the file
            // contents.
            result.AcceptChanges();

            return result;
        }

        /// <summary>
        /// Fields past the last column raise IndexOutOfRangeException and are dropped; missing
        /// trailing fields stay DBNull.
        /// </summary>
        private static DataRow CopyRowData(string[] source, DataRow target)
        {
            try
            {
                for (int i = 0; i < source.Length; i++)
                {
                    target[i] = source[i];
                }
            }
            catch (IndexOutOfRangeException)
            {
                return target;
            }
            return target;
        }
    }
}
