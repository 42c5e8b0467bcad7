/*
 * Groups three prepaid card reports under a "Prepaid cards" folder in the order series, card list,
 * card transactions, each descriptor created once when the folder is constructed.
 */
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;


namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PrepaidCards
{
    public class PrepaidCardsFolder : ReportFolder
    {
        public PrepaidCardsFolder() :
            base("Prepaid cards", new ITreeConfigReportItem[] { new PrepaidCardsSeriesDescriptor(), new PrepaidCardDescriptor(), 
                new PrepaidCardTransactionDescriptor() })
        {
        }
    }
}
