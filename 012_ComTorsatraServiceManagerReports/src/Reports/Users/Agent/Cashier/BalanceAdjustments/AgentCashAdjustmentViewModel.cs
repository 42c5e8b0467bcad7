/*
 * Gives the shared user adjustment view model its agent texts: the window caption comes from the
 * CASH_ADJUSTMENT resource, and the operation caption is fixed text. The service is passed
 * straight to the base.
 */
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Ajustments;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.BalanceAdjustments
{
    internal class AgentCashAdjustmentViewModel : BaseUserAdjustmentViewModel
    {
        public AgentCashAdjustmentViewModel(AgentCashAdjustmentService userAdjustmentService) : base(userAdjustmentService)
        {
        }

        public override string Caption => Resources.CASH_ADJUSTMENT;

        public override string OperationCaption => "Adjust cash balance for";
    }
}
