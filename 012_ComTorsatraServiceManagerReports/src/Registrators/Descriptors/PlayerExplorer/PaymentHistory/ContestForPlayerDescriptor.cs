/*
 * Describes the contests a player takes part in: ContestParticipantForPlayerReport rows loaded
 * with GET_PLAYERS_CONTEST_LIST under a ContestForPlayerReportFilter. Lottery tickets are reached
 * as a child report. Two actions, editing contest settings and setting participant points, come
 * from the contest settings and leaderboard namespaces. No DefaultActionType is overridden, so the
 * base value applies.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardRanks.AddContestParticipant;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.PaymentHistory
{
    public class ContestForPlayerDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        #region Overrides of ReportDescriptor

        public override string Title => "Contests list";

        public override MethodId LoadingMethodId
            => MethodIdCM.GET_PLAYERS_CONTEST_LIST;

        public override Type TargetObjectType => typeof(ContestParticipantForPlayerReport);

        public override Type FilterReportType => typeof(ContestForPlayerReportFilter);

        public override PermissionsInfo PermissionsInfo
           => new PermissionsInfo("Player contests list (Player Explorer)");

        /// <summary>
        /// A new LotteryTicketsForPlayerDescriptor is made on each read, which places lottery
        /// tickets beneath contests.
        /// </summary>
        public override ICollection<ITreeConfigReportItem> ReportTree => new ITreeConfigReportItem[]
        {
            new LotteryTicketsForPlayerDescriptor()
        };

        /// <summary>
        /// The separator keeps contest editing apart from the participant points action.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree =>
            new ITreeConfigActionItem[]
            {
                new EditContestSettingAction(),
                new ActionSeparator(),
                new SetContestParticipantPointsAction()
            };

        #endregion
    }
}
