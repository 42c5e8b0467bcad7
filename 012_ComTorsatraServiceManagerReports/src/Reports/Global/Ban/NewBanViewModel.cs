/*
 * Dialog model for issuing a new table ban, which sends the selected entities, the comment and the
 * minutes to the service.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using System.Collections.Generic;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban
{
    internal class NewBanViewModel : BanViewModel
    {
        private readonly bool tooltipVisible;

        public NewBanViewModel(BanUnbanService service, IReadOnlyList<DataForBanUnbanAction> tableInfos, BLBanInfo banInfo)
            : base(service, tableInfos, banInfo)
        {
            // Whether the ban is active is read once here and reused by the tooltip text.
            tooltipVisible = this.service.IsActiveBan(banInfo);
            // Because && binds tighter than ||, the tooltip shows for any multi-row target, and
            // for a single table only when the ban is active.
            OperationTooltipVisible = tooltipVisible && operationTarget == OperationTargetEnum.SingleTable || operationTarget != OperationTargetEnum.SingleTable;
        }

        protected override string GetTooltipText()
        {
            return tooltipVisible ? service.GetNewBanTooltipText(banInfo, operationTarget) : string.Empty;
        }

        protected override Task<AsyncCallEventArgs> ExecuteActionTask()
        {
            return service.IssueNewBanOnTable(entityIds, Comment, MinutesCount);
        }

    }
}
