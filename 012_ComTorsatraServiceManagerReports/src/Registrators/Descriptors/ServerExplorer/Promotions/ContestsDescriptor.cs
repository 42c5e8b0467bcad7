/*
 * Describes the contests list report, loaded by GET_CONTESTS_LIST into ContestReport rows with a
 * ContestReportFilter. Its ReportTree nests two child descriptors, participant ranks and lottery
 * tickets, which PromotionsFolder does not list on its own. Its action list gathers editing,
 * payout, prize, website visibility and closing actions, then lottery actions and adding a
 * participant. Both collections are fresh arrays on every read.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardRanks.AddContestParticipant;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList.Details;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList.Lottery;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList.Lottery.ExportTickets;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Promotions
{
    public class ContestsDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Contests list";
        public override MethodId LoadingMethodId => MethodIdCM.GET_CONTESTS_LIST;
        public override Type TargetObjectType => typeof(ContestReport);
        public override Type FilterReportType => typeof(ContestReportFilter);
        
        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Contests list");

        /// <summary>
        /// ContestParticipantsDescriptor and LotteryTicketsDescriptor are missing from
        /// PromotionsFolder's list, so this ReportTree is the only place in these files that
        /// creates them, in this order.
        /// </summary>
        public override ICollection <ITreeConfigReportItem> ReportTree => new ITreeConfigReportItem[]
        {
            new ContestParticipantsDescriptor(),
            new LotteryTicketsDescriptor(),
        };

        /// <summary>
        /// Double-click opens the edit dialog placed first in the menu.
        /// </summary>
        public override Type DefaultActionType => typeof(EditContestSettingAction);

        /// <summary>
        /// ActionSeparator entries split four groups: editing; payout details, prize payment,
        /// website hide and show, and closing; lottery viewing and ticket export; and adding a
        /// participant for the contest.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
        {
            new EditContestSettingAction(),

            new ActionSeparator(),

            new ContestPayoutDetailsAction(),
            new PayPrizesAction(),
            new HideContestFromWebsiteAction(),
            new ShowContestFromWebsiteAction(),
            new CloseContestAction(),

            new ActionSeparator(),

            new ViewLotteryAction(),
            new ExportTicketsAction(),

            new ActionSeparator(),

            new AddContestParticipantForContestAction(),
        };
    }
}
