/*
 * Handles date-valued conditions: a date editor with the short-date mask for the grid column, and
 * conversion between the user's text and an eight-digit year, month, day transport string. Check
 * and GetControlColumnValue expect that eight-digit form. GetRuleColumnValue first tries the
 * current culture's date parsing and falls back to the digits of the input only if that fails.
 */
using DevExpress.XtraEditors.Repository;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions.ConditionTypeConverters
{
    internal class DateConditionTypeConverter : BaseConditionTypeConverter
    {
        private const string MASK = "d";
        private const int DATE_LENGTH = 8;
        private readonly Regex INT_REGEX = new Regex(@"\d", RegexOptions.Compiled);

        public override RepositoryItem CreateColumnEditor()
        {
            return new RepositoryItemDateEdit { EditMask = MASK };
        }

        /// <summary>
        /// Keeps only the digit characters, in their order, so 'a1-b2' becomes '12'; an input with
        /// no digits gives an empty string.
        /// </summary>
        private string ConvertToTransportDate(string value)
        {
            string transportDate = string.Empty;

            for (Match intMatch = INT_REGEX.Match(value); intMatch.Success; intMatch = intMatch.NextMatch())
            {
                transportDate += intMatch.Value;
            }

            return transportDate;
        }

        /// <summary>
        /// The input here comes only from ConvertToTransportDate and so holds only digits, and
        /// eight digits always fit in an int, so in practice the length test decides the result.
        /// </summary>
        private static bool CheckDate(string date)
        {
            if (date.Length != DATE_LENGTH)
            {
                return false;
            }

            int dateInt;
            if (int.TryParse(date, out dateInt))
            {
                return true;
            }

            return false;
        }

        public override bool Check(string value)
        {
            return CheckDate(ConvertToTransportDate(value));
        }

        public override string GetRuleColumnValue(string value)
        {
            DateTime date;
            if (DateTime.TryParse(value, CultureInfo.CurrentCulture, DateTimeStyles.None, out date))
            {
                return date.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
            }

            return ConvertToTransportDate(value);
        }

        public override object GetControlColumnValue(string value, List<string> errors)
        {
            if (!Check(value))
            {
                errors.Add($"Invalid date: {value}");
                return null;
            }

            // Reads the value as year, month and day. An impossible year, month or day adds an
            // error.
            int year = int.Parse(value.Substring(0, 4));
            int month = int.Parse(value.Substring(4, 2));
            int day = int.Parse(value.Substring(6, 2));

            // The month is range-checked before DaysInMonth is called because || stops at the
            // first true test; DaysInMonth would throw for month 0 or 13. For month 04 and day 31
            // the check fails, because April has 30 days.
            if (year < 1 || month < 1 || month > 12 || day < 1 || day > DateTime.DaysInMonth(year, month))
            {
                errors.Add($"Invalid date: {value}");
                return null;
            }

            return new DateTime(year, month, day);
        }
    }
}
