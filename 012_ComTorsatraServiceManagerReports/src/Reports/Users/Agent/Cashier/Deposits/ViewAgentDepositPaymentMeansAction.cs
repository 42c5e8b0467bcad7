/*
 * Reads the payment means ID and payment system ID from a BLAgentDeposit row for the shared view
 * action, which lives in the Creditbacks namespace.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Creditbacks;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Deposits
{
    internal class ViewAgentDepositPaymentMeansAction : ViewAgentPaymentMeansBaseAction
    {
        protected override bool IsPaymentMeansIdCorrect(BLBase selectedObject)
        {
            // The selected row is cast to BLAgentDeposit, and a null PaymentMeansId keeps the
            // action disabled.
            return ((BLAgentDeposit)selectedObject).PaymentMeansId != null;
        }

        protected override BLBaseGUID GetPaymentMeansId(BLBase selectedObject)
        {
            return ((BLAgentDeposit)selectedObject).PaymentMeansId;
        }

        protected override BLBaseGUID GetPaymentSystemId(BLBase selectedObject)
        {
            return ((BLAgentDeposit)selectedObject).PaymentSystemTypeId;
        }
    }
}
