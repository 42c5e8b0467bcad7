/*
 * Builds a SessionStatisticsList from its transport form, and a null transport gives an empty
 * list. Each item's percent flag is looked up by name across all cached filter groups. Names must
 * therefore be unique across groups, or ToDictionary throws ArgumentException. Every item name
 * must also be present, or the indexer throws KeyNotFoundException. Null transport items pass on
 * as null and become an empty list.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.SessionStatistics
{
    public static class SessionStatisticsListExtensions
    {
        public static SessionStatisticsList Create(this TSessionStatisticsList transport, IServer server)
        {
            if (transport == null)
            {
                return new SessionStatisticsList();
            }

            var entries = SessionDataCache.Instance[server].SessionStatisticsFilterGroups
                .SelectMany(group => group.Value)
                .ToDictionary(entry => entry.Name);

            var items = transport.items?.Select(item => item.Create(entries[item.name].IsPercents)).ToList();

            return new SessionStatisticsList(transport.gameStyle, items, server);
        }

        private static SessionStatisticsItem Create(this TSessionStatistics transport, bool isPersents)
        {
            return new SessionStatisticsItem(transport.name, TLConverter.GetDecimal(transport.value), isPersents);
        }
    }
}
