/*
 * Declares the Player Explorer entry for poker table statistics by position. Each override returns
 * one fixed piece of metadata: the title, the load method id, the row type, the filter type, the
 * permission label and the help page. ReportTree nests the hands-history descriptor as the only
 * child node. No state is kept, so every property read builds its values anew.
 */
namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.PokerGames
{
    using System;
    using System.Collections.Generic;

    using Com.Torsatra.ServiceManager.CommManagers;
    using Com.Torsatra.ServiceManager.Helpers;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Fraud.TableStatisticsByPosition;
    using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
    using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

    public class PlayerPokerTableStatisticsByPositionReportDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Table statistics by position";

        public override MethodId LoadingMethodId => MethodIdCM.GET_POKER_TABLE_STATISTICS_BY_POSITION;

        public override Type TargetObjectType => typeof(PokerTableStatisticsByPositionReport);

        public override Type FilterReportType => typeof(PlayerPokerTableStatisticsByPositionReportFilter);

        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Table statistics by position (Player Explorer)");

        public override WebDocPage WebDocPage => WebDocPages.DOCS_URL_GAMING_STATISTICS_START;

        /// <summary>
        /// The expression body runs on every read, so each caller gets a fresh one-element array
        /// with a new child descriptor. To add a drill-down report, add an element here.
        /// </summary>
        public override ICollection<ITreeConfigReportItem> ReportTree =>
            new ITreeConfigReportItem[]
            {
                new PlayerPokerTableStatisticsByPositionHandsHistoryReportDescriptor()
            };
    }
}
