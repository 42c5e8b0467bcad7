/*
 * Groups the three agent prepaid card reports under a folder titled "Prepaid cards". It passes
 * series, list and transactions to the ReportFolder base constructor in that order.
 */
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.AgentExplorer.PrepaidCards
{
    public class PrepaidCardsFolder : ReportFolder
    {
        public PrepaidCardsFolder() : base("Prepaid cards",
            new PrepaidCardsSeriesForAgentDescriptor(),
            new PrepaidCardForAgentDescriptor(),
            new PrepaidCardTransactionForAgentDescriptor()
        )
        {
        }
    }
}
