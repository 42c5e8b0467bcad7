/*
 * Gives unit factors for converting ratios to percents and nanoseconds, seconds, minutes, hours
 * and days into milliseconds.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Constants
{
    static class ConversionConsts
    {
        public const int PERCENTS = 100;

        public const int MILLISECONDS = 1000;

        const int NANOSECONDS = 1000000000;
        public const int MILLI_IN_NANOSECONDS = 1000000;

        public const int MINUTE_IN_MILLISECONDS = 60000;

        public const int HOURS_IN_MILLISECONDS = 3600000;

        /// <summary>
        /// 86,400,000 is 24 × HOURS_IN_MILLISECONDS; int math overflows at 25 days, since
        /// 2,160,000,000 exceeds int.MaxValue.
        /// </summary>
        public const int DAYS_IN_MILLISECONDS = 86400000;
    }
}
