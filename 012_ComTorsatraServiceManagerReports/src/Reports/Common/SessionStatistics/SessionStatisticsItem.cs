/*
 * One statistic value from a session: its name, its decimal value and whether it is shown as a
 * percentage.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.SessionStatistics
{
    public class SessionStatisticsItem
    {
        public SessionStatisticsItem(string name, decimal value, bool isPercents)
        {
            Name = name;
            Value = value;
            IsPercents = isPercents;
        }

        public string Name { get; }

        public decimal Value { get; }

        public bool IsPercents { get; }
    }
}
