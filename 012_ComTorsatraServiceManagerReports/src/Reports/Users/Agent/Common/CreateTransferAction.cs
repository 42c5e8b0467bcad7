/*
 * Base for transfer actions. The action is enabled only when the selected row, cast to
 * BLRevenueBase, is not reported as moved by BLRevenueBase.IsMoved.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Common
{
    abstract class CreateTransferAction : SingleSelectionAction
    {
        protected override bool CheckState(BLBase selectedObject)
        {
            return !BLRevenueBase.IsMoved((BLRevenueBase)selectedObject);
        }
    }
}
