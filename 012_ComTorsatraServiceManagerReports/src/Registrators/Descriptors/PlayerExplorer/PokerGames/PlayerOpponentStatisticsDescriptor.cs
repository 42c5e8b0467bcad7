/*
 * Describes the player's table opponents list report: BLOpponentStatistics rows loaded by the
 * opponent statistics method, shown through BLContextFilteredViewList and filtered by
 * BLOpponentStatisticsFilter. It has no actions or child reports of its own and links to a
 * documentation page.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Lists;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.OpponentStatistics;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Helpers;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.PokerGames
{
    internal class PlayerOpponentStatisticsDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Opponents list (tables)";
        public override Type ListType => typeof(BLContextFilteredViewList);
        public override MethodId LoadingMethodId => MethodIdCM.GET_PLAYER_OPPONENT_STATISTICS;
        public override Type TargetObjectType => typeof(BLOpponentStatistics);
        public override Type FilterReportType => typeof(BLOpponentStatisticsFilter);
        public override PermissionsInfo PermissionsInfo => 
            new PermissionsInfo("Opponents list (tables) (Player Explorer)");
        /// <summary>
        /// The page constant comes from WebDocPages in the Helpers namespace, which is why that
        /// using directive is here.
        /// </summary>
        public override WebDocPage WebDocPage => WebDocPages.DOCS_URL_FRAUD_CONTROL_OPPONENTS_LIST;
    }
}
