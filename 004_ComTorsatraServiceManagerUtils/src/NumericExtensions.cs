// ReSharper disable once CheckNamespace
namespace Com.Torsatra.ServiceManager.Utils
{
    public static class NumericExtensions
    {
        private static string GetOrdinalIndicator(long number)
        {
            // Remainders 11 to 13 take "th" before the last digit is looked at, so 112 gives "th"
            // while 22 gives "nd" and 101 gives "st".
            var teen = number % 100;

            // if teen between 11 and 13 always returns 'th' 
            if (teen >= 11 && teen <= 13)
            {
                return "th";
            }

            switch (number % 10)
            {
                case 1:
                    return "st";
                case 2:
                    return "nd";
                case 3:
                    return "rd";
                default:
                    return "th";
            }
        }

        public static string ToOrdinal(this long number)
        {
            return number + GetOrdinalIndicator(number);
        }

        public static string ToOrdinal(this int number)
        {
            // The int overload widens to long; the number keeps its default string form, so 23
            // gives "23rd".
            return number + GetOrdinalIndicator(number);
        }
    }
}
