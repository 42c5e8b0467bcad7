/*
 * Named statistic offered in a filter group, with a flag saying whether its values are
 * percentages.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.SessionStatistics
{
    public class SessionStatisticsFilterGroupEntry
    {
        public SessionStatisticsFilterGroupEntry(string name, bool isPercents)
        {
            Name = name;
            IsPercents = isPercents;
        }

        public string Name { get; }

        public bool IsPercents { get; }
    }
}
