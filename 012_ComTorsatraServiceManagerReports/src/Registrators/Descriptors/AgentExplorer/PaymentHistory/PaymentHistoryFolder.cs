/*
 * Groups the agent payment history descriptors under a ReportFolder titled Payment history.
 */
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.AgentExplorer.PaymentHistory
{
    public class PaymentHistoryFolder : ReportFolder
    {
        /// <summary>
        /// Creates eleven new descriptor instances for each folder and passes them as an array, in
        /// the order written, to ReportFolder. AgentRevenuePaymentsDescriptor resolves from the
        /// enclosing AgentExplorer namespace. The trailing comma after the last entry adds no
        /// element.
        /// </summary>
        public PaymentHistoryFolder() : base(
            "Payment history",
            new ITreeConfigReportItem[]{
                new AgentDepositDescriptor(),
                new AgentCashoutDescriptor(),
                new AgentCreditbackDescriptor(),
                new AgentPaymentMeansDescriptor(),
                new AgentBalanceAdjustmentDescriptor(),
                new TransfersToPlayerForAgentDescriptor(),                
                new TransfersToAgentForAgentDescriptor(),
                new AgentAdjustmentRevenueForAgentDescriptor(),
                new AgentRevenuePaymentsDescriptor(),
                new DetailedTransactionHistoryDescriptor(),                
                new CurrencyExchangeForAgentDescriptor(),
            }
        )
        { }
    }
}
