/*
 * Builds the "Statistics" folder from five descriptors: two visit statistics reports followed by
 * winners, losers and monthly spend, passed to ReportFolder in that order.
 */
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PlayerControl.Statistics
{
	public class StatisticsFolder : ReportFolder
	{
		public StatisticsFolder()
			: base("Statistics", new ITreeConfigReportItem[5]
			{
				new VisitStatByClientDescriptor(),
				new VisitStatByOSDescriptor(),
				new StatWinnersDescriptor(),
				new StatLosersDescriptor(),
				new MonthlySpendDescriptor()
			})
		{
		}
	}
}
