/*
 * Dialog model for issuing a new tournament ban. It builds on the tournament ban model and sends
 * the selected entities to the service with the comment, minutes, kick and pay-prize flags.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.CommManagers;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban
{
    internal class NewBanInTournamentViewModel : BanInTournamentViewModel
    {

        public NewBanInTournamentViewModel(BanUnbanService service, IReadOnlyList<DataForBanUnbanAction> tableInfos,
            bool isTournamentStarted, BLBanInfo banInfo)
            : base(service, tableInfos, isTournamentStarted, banInfo)
        {
        }

        /// <summary>
        /// Takes its text from the service only when the ban record is active; otherwise the
        /// tooltip is empty.
        /// </summary>
        protected override string GetTooltipText()
        {
            return this.service.IsActiveBan(banInfo) ? service.GetNewBanTooltipText(banInfo, operationTarget) : string.Empty;
        }

        protected override Task<AsyncCallEventArgs> ExecuteActionTask()
        {
            return service.IssueNewBanInTournament(entityIds, Comment, MinutesCount, IsKick, PayPrize);
        }
    }
}
