/*
 * Describes the contest participant ranks report, loaded by GET_CONTEST_RANKS into
 * ContestParticipant rows with a ContestParticipantReportFilter. PromotionsFolder does not list
 * it; ContestsDescriptor creates it in its ReportTree instead.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardRanks;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardRanks.AddContestParticipant;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Promotions
{
    public class ContestParticipantsDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Contests participants ranks";
        public override MethodId LoadingMethodId => MethodIdCM.GET_CONTEST_RANKS;
        public override Type TargetObjectType => typeof(ContestParticipant);
        public override Type FilterReportType => typeof(ContestParticipantReportFilter);

        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Contests participants ranks");

        public override Type DefaultActionType => typeof(OpenExplorerAction);

        /// <summary>
        /// The menu follows array order, and the ActionSeparator entries split it into three
        /// groups: participant adding and points, contest setting editing, and the award action. A
        /// new array is returned on every read, so changing one result leaves later reads
        /// untouched.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
        {
            new AddContestParticipantAction(),
            new SetContestParticipantPointsAction(),

            new ActionSeparator(),

            new EditContestSettingAction(),

            new ActionSeparator(),

            new AwardPlayerAction(),
        };
    }
}
