/*
 * Defines a fixed time-of-day window, 00:00 to 23:59, as two read-only TimeSpan values.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Constants
{
    /// <summary>
    /// Summary description for PokerConsts.
    /// </summary>
	internal static class PokerConsts
	{
        public static readonly System.TimeSpan ACTIVITY_PERIOD_FROM = new System.TimeSpan(0, 0, 0);
        public static readonly System.TimeSpan ACTIVITY_PERIOD_TO = new System.TimeSpan(23, 59, 0);
    }
}
