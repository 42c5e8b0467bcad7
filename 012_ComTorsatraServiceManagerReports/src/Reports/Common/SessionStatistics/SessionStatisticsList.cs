/*
 * Session statistics for one report value: the items plus an optional game style. ShowGameStyle is
 * true only when the server's session features include the HUD key and the game style is
 * non-empty. A null items argument becomes an empty list, and the parameterless constructor gives
 * no items and no game style.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.SessionStatistics
{
    public class SessionStatisticsList
    {
        public SessionStatisticsList()
        {
            Items = new List<SessionStatisticsItem>();
        }

        public SessionStatisticsList(string gameStyle, IReadOnlyCollection<SessionStatisticsItem> items, IServer server)
        {
            var context = new SessionContext(server);
            
            ShowGameStyle = context.Features.Contains(FeatureKeys.HUD) && !string.IsNullOrEmpty(gameStyle);
            GameStyle = gameStyle;
            Items = items ?? new List<SessionStatisticsItem>();
        }

        public bool ShowGameStyle { get; }

        public string GameStyle { get; }

        public IReadOnlyCollection<SessionStatisticsItem> Items { get; }
    }
}
