/*
 * Reads the payment means ID and payment system ID from a BLAgentCreditback row for the shared
 * view action.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Creditbacks
{
    internal class ViewAgentWithdrawalsPaymentMeansAction : ViewAgentPaymentMeansBaseAction
    {
        /// <summary>
        /// The selected row is cast to BLAgentCreditback, and a null PaymentMeansId keeps the
        /// action disabled.
        /// </summary>
        protected override bool IsPaymentMeansIdCorrect(BLBase selectedObject)
        {
            return ((BLAgentCreditback)selectedObject).PaymentMeansId != null;
        }

        protected override BLBaseGUID GetPaymentMeansId(BLBase selectedObject)
        {
            return ((BLAgentCreditback)selectedObject).PaymentMeansId;
        }

        protected override BLBaseGUID GetPaymentSystemId(BLBase selectedObject)
        {
            return ((BLAgentCreditback)selectedObject).PaymentSystemTypeId;
        }
    }
}
