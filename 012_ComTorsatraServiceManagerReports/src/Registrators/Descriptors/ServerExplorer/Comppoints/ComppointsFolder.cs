/*
 * Builds the Comp points folder. A nested Settings folder holds four descriptors, followed by six
 * report descriptors, all passed to the ReportFolder base constructor in the order given.
 */
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Comppoints
{
    public class ComppointsFolder : ReportFolder
	{
        #region ctor

        public ComppointsFolder()
			: base("Comp points", new ITreeConfigReportItem[] {
				 new ReportFolder("Settings", new ITreeConfigReportItem[] {
					 new CompPointsSettingsDescriptor(),
					 new CpEarnSettingsItemDescriptor(),
					 new CompPointsExchangeRateDescriptor(),
					 new CompPointsLevelsReportDescriptor()
				 }),
				 new CompPointsSummaryDescriptor(),
				 new AccCompPointsBalanceDescriptor(),
				 new PlayerCompPointsAdjustmentsDescriptor(),
				 new CompPointsExchangeDescriptor(),
				 new CompPointsRemoteTransfersDescriptor(),
				 new PlayerLevelChangeDescriptor(),
			})
		{

		}

		#endregion
	}
}
