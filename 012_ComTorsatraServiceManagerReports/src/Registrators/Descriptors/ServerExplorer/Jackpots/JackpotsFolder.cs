/*
 * Builds the Jackpots folder with the jackpots list first and the jackpots history second, each a
 * new descriptor instance per folder.
 */
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Jackpots
{
    public class JackpotsFolder : ReportFolder
    {
        #region ctor

        public JackpotsFolder()
            : base("Jackpots", new ITreeConfigReportItem[]
            {
                new JackpotInfoDescriptor(),
                new JackpotAdjustmentsDescriptor(),
            })
        {
        }

        #endregion
    }
}
