/*
 * Describes the lottery tickets report, loaded by GET_LOTTERY_TICKETS into BLLotteryTickets rows
 * with a BLLotteryTicketsReportFilter. It overrides no action list or default action, and in these
 * files only ContestsDescriptor's ReportTree creates it.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LotteryTickets;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Promotions
{
    public class LotteryTicketsDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Lottery tickets";
        public override MethodId LoadingMethodId => MethodIdCM.GET_LOTTERY_TICKETS;
        public override Type TargetObjectType => typeof(BLLotteryTickets);
        public override Type FilterReportType => typeof(BLLotteryTicketsReportFilter);

        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Lottery tickets");
    }
}
