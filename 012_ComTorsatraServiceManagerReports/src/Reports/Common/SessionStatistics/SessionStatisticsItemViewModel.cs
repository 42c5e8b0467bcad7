/*
 * Display row for one statistic: a label and its value as text. Item values use the "N" format of
 * the current culture, so 1234.5 becomes "1,234.50" in English, with "%" appended for percentages.
 * The GameStyle factory makes a row with the raw text instead.
 */
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.SessionStatistics
{
    public class SessionStatisticsItemViewModel : BaseViewModel
    {
        public static SessionStatisticsItemViewModel GameStyle(string gameStyle)
        {
            return new SessionStatisticsItemViewModel("Game style", gameStyle);
        }

        private SessionStatisticsItemViewModel(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public SessionStatisticsItemViewModel(SessionStatisticsItem item)
        {
            Name = item.Name;
            Value = item.Value.ToString("N");

            if (item.IsPercents)
            {
                Value = Value + "%";
            }
        }

        public string Name { get; }

        public string Value { get; }
    }
}
