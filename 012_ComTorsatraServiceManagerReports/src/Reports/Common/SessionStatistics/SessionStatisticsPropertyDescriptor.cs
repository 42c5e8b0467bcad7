/*
 * Describes how a SessionStatisticsList report property is shown: a text formatter, a XAML
 * resource file and the key of its tooltip template.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Base.Property;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.SessionStatistics
{
    internal class SessionStatisticsPropertyDescriptor : ReportPropertyDescriptor<SessionStatisticsList>
    {
        public const string SessionStatisticsTooltipTemplate = "SessionStatisticsTooltipTemplate";

        public SessionStatisticsPropertyDescriptor()
        {
            HasValueFormatter<string>(Format);
            HasResourceName("SessionStatisticsResources.xaml");
            HasValueDescriptionTemplateKey(SessionStatisticsTooltipTemplate);
        }

        /// <summary>
        /// Shows values only, without names or percent signs. Items 1.5 and 20 give "1.50, 20.00"
        /// in English, or "Tight: 1.50, 20.00" when the game style Tight is shown.
        /// </summary>
        private static string Format(SessionStatisticsList list)
        {
            System.Collections.Generic.IEnumerable<string> items = list.Items.Select(item => item.Value.ToString("N"));
            string result = string.Join(", ", items);

            if (!list.ShowGameStyle)
            {
                return result;
            }

            return $"{list.GameStyle}: {result}";
        }
    }
}
