/*
 * Converts between a place range and the text in a grid cell, and also acts as the cell's
 * validation rule using the same parsing. Convert shows a single number for a one-place range, or
 * From and To joined by an en dash, with group separators. ConvertBack and Validate both call
 * Parse: on failure ConvertBack returns UnsetValue and Validate returns the exception's message.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.TournamentsLbpTable.LbpTable;

internal class RangeToStringConverter : ValidationRule, IValueConverter
{
    private const string error = "The value must be a number or range of numbers ('1', '1-2').\nTo undo changes press Esc.";

    public override ValidationResult Validate(object value, CultureInfo cultureInfo)
    {
        try
        {
            Parse(value);
            return ValidationResult.ValidResult;
        }
        catch (Exception e)
        {
            return new ValidationResult(false, e.Message);
        }
    }

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is not Range range) return null;
        return range.From == range.To ? $"{range.From:N0}" : $"{range.From:N0} – {range.To:N0}";
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        try
        {
            return Parse(value);
        }
        catch (Exception)
        {
            return DependencyProperty.UnsetValue;
        }
    }

    private static object Parse(object value)
    {
        if (value == null) throw new FormatException(error);
        // Hyphen and en dash both split the text, and empty parts are dropped, so '4', '4-6' and
        // '4 – 6' all parse, '5-' reads as 5–5, and '1-2-3' is rejected. Numbers are read in the
        // current culture, with group separators and surrounding spaces allowed.
        string[] range = value.ToString().Split(new[] { '-', '–' }, StringSplitOptions.RemoveEmptyEntries);
        if (range.Length < 1 || range.Length > 2) throw new FormatException(error);
        if (range.Length == 1)
        {
            bool parsed = int.TryParse(range[0], NumberStyles.Number, CultureInfo.CurrentCulture, out int number);
            if (parsed) return new Range(number, number);
        }
        else
        {
            bool fromParsed = int.TryParse(range[0], NumberStyles.Number, CultureInfo.CurrentCulture, out int from);
            bool toParsed = int.TryParse(range[1], NumberStyles.Number, CultureInfo.CurrentCulture, out int to);
            if (fromParsed && toParsed)
            {
                // A reversed range gets its own message instead of the generic one.
                if (from > to) throw new FormatException($"FROM value must be less than or equal to {to} (TO value of the range).\nTo undo changes press Esc.");
                return new Range(from, to);
            }
        }

        throw new FormatException(error);
    }
}
