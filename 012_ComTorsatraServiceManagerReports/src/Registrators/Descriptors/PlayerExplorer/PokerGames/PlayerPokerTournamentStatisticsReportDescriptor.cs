/*
 * Describes the top of the tournament statistics chain for a player, which is statistics by
 * buy-in. It returns fixed metadata for loading and filtering, a permission label and the
 * gaming-statistics help page. ReportTree points to the tournaments-history descriptor, and that
 * descriptor in turn points to hands history.
 */
namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.PokerGames
{
    using System;
    using System.Collections.Generic;

    using Com.Torsatra.ServiceManager.CommManagers;
    using Com.Torsatra.ServiceManager.Helpers;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Statistics;
    using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
    using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

    public class PlayerPokerTournamentStatisticsReportDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Tournament statistics by buy-in";

        public override MethodId LoadingMethodId => MethodIdCM.GET_PLAYER_POKER_TOURNAMENT_STATISTICS;

        public override Type TargetObjectType => typeof(PokerTournamentStatisticsReport);

        public override Type FilterReportType => typeof(PlayerPokerTournamentStatisticsReportFilter);

        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Tournament statistics by buy-in (Player Explorer)");

        /// <summary>
        /// This is the same help page that the table-statistics-by-position descriptor returns.
        /// </summary>
        public override WebDocPage WebDocPage => WebDocPages.DOCS_URL_GAMING_STATISTICS_START;

        /// <summary>
        /// A new array and a new child descriptor are created on every read. The single child is
        /// the tournaments-history level.
        /// </summary>
        public override ICollection<ITreeConfigReportItem> ReportTree =>
            new ITreeConfigReportItem[]
              {
                new PlayerPokerTournamentStatisticsHistoryReportDescriptor()
              };
    }
}
