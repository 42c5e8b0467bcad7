/*
 * Edits a condition value as a date and passes it on as a string of eight digits, the digits of
 * the input with everything else dropped. Check and GetRuleColumnValue both go through
 * ConvertToTransportDate. GetControlColumnValue turns a stored eight-digit value back into a
 * DateTime. For example, text in yyyy-MM-dd form becomes yyyyMMdd.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Editors.Settings;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions.WPF.ConditionTypeConverters
{
    internal class DateConditionTypeConverter : BaseConditionTypeConverter
    {
        /// <summary>
        /// Standard short-date pattern, so the editor follows the current culture's date layout.
        /// </summary>
        private const string MASK = "d";
        private const int DATE_LENGTH = 8;
        /// <summary>
        /// Matches one digit at a time; ConvertToTransportDate concatenates every match.
        /// </summary>
        private readonly Regex INT_REGEX = new Regex(@"\d", RegexOptions.Compiled);

        public override BaseEditSettings CreateColumnEditor()
        {
            return new DateEditSettings
            {
                Mask = MASK
            };
        }

        public override string GetRuleColumnValue(string value)
        {
            return ConvertToTransportDate(value);
        }

        public override object GetControlColumnValue(string value, List<string> errors)
        {
            if (!Check(value))
            {
                errors.Add(string.Format("Invalid date: {0}", value));

                return null;
            }

            // Year, month and day are read by position, so the value must already be in yyyyMMdd
            // order. Check tests only the count of digits, so a month or day out of range reaches
            // the DateTime constructor, which throws ArgumentOutOfRangeException.
            int year = int.Parse(value.Substring(0, 4));
            int month = int.Parse(value.Substring(4, 2));
            int day = int.Parse(value.Substring(6, 2));

            return new DateTime(year, month, day);
        }

        public override bool Check(string value)
        {
            return CheckDate(ConvertToTransportDate(value));
        }

        /// <summary>
        /// Returns an empty string for input with no digits, which CheckDate then rejects on
        /// length.
        /// </summary>
        private string ConvertToTransportDate(string value)
        {
            var result = String.Empty;

            for (Match match = INT_REGEX.Match(value); match.Success; match = match.NextMatch())
                result += match.Value;

            return result;
        }

        private static bool CheckDate(string date)
        {
            if (date.Length != DATE_LENGTH)
                return false;

            int value;
            // Eight digits never exceed int.MaxValue, so TryParse here only tests that every
            // character parses as a digit.
            return int.TryParse(date, out value);
        }
    }
}
