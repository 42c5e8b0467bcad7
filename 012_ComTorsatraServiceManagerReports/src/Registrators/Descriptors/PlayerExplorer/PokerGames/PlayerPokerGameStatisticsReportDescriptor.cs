/*
 * Describes the player's table statistics by stake report: PokerGameStatisticsReport rows loaded
 * by the player game statistics method and filtered by PlayerPokerGameStatisticsReportFilter, with
 * a documentation page link. It defines no actions. Its one child report is the matching hands
 * history descriptor.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.GameStatistics;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Helpers;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.PokerGames
{
    public class PlayerPokerGameStatisticsReportDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Table statistics by stake";
        public override MethodId LoadingMethodId => MethodIdCM.GET_PLAYER_POKER_GAME_STATISTICS;
        public override Type TargetObjectType => typeof(PokerGameStatisticsReport);
        public override Type FilterReportType => typeof(PlayerPokerGameStatisticsReportFilter);
        public override PermissionsInfo PermissionsInfo => 
            new PermissionsInfo("Table statistics by stake (Player Explorer)");
        public override WebDocPage WebDocPage => 
            WebDocPages.DOCS_URL_GAMING_STATISTICS_START;
        /// <summary>
        /// A new child descriptor is built on every read, so two reads never return the same
        /// instance.
        /// </summary>
        public override ICollection<ITreeConfigReportItem> ReportTree => new[]
        {
            new PlayerPokerGameStatisticsHandHistoryReportDescriptor()
        };
    }
}
