/*
 * Turns a numeric mask into a custom .NET format string that shows a currency symbol and suffix.
 * Each ';'-separated section is formatted on its own: the symbol goes before or after the mask,
 * with a space when required, and then the suffix is appended. Both the symbol and the suffix are
 * backslash-escaped so their characters print literally. Finally the first '+' and the first '-'
 * are moved to the front.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View
{
    internal static class MoneyFormatHelper
    {
        public static string GetMoneyFormatString(string mask, IMoneyFormat moneyFormat)
        {
            var sections = mask.Split(";".ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries)
                .Select(section => GetFormatSection(section, moneyFormat));
            return string.Join(";", sections);
        }

        private static string GetFormatSection(string mask, IMoneyFormat moneyFormat)
        {
            string format;
            if (!string.IsNullOrEmpty(moneyFormat.Symbol))
            {
                var symbol = moneyFormat.Symbol.Escape();
                if (moneyFormat.SymbolPrecedesAmount)
                {
                    format = moneyFormat.SpaceRequired ? symbol + " " + mask : symbol + mask;
                }
                else
                {
                    format = moneyFormat.SpaceRequired ? mask + " " + symbol : mask + symbol;
                }
            }
            else
            {
                format = mask;
            }
            if (!string.IsNullOrEmpty(moneyFormat.Suffix))
            {
                format += moneyFormat.Suffix.Escape();
            }
            // E.g. the mask -0.00 with a leading $ and no space gives \$-0.00, and moving '-' then
            // yields -\$0.00.
            return format.MoveSign('+').MoveSign('-');
        }

        private static string Escape(this string text)
        {
            // Prefixes each character with a backslash, e.g. kr becomes \k\r.
            return new string(text.ToCharArray().SelectMany(ch => new[] { '\\', ch }).ToArray());
        }

        private static string MoveSign(this string text, char sign)
        {
            if (!text.Contains(sign))
            {
                return text;
            }
            var index = text.IndexOf(sign);
            return text.Remove(index, 1).Insert(0, sign.ToString());
        }
    }
}
