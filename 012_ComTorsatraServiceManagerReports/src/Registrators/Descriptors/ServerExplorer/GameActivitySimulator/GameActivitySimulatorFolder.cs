/*
 * Builds the Game activity simulator folder holding the simulator strategies list followed by the
 * bots list, in that order.
 */
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.GameActivitySimulator
{
	public class GameActivitySimulatorFolder : ReportFolder
	{
		#region ctor

		public GameActivitySimulatorFolder()
			: base("Game activity simulator", new ITreeConfigReportItem[] 
			{
				new SimulatorStrategyDescriptor(),
				new BotsListDescriptor(),
			})
		{
		}

		#endregion
    }
}
