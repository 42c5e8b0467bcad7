/*
 * Describes the simulator strategy adjustments report, mapping GET_BOT_STRATEGIES_ADJUSTMENTS to
 * BLSimulatorStrategyAdjustments rows with a filter from the bot strategy cashier namespace. No
 * actions are overridden, so ReportDescriptor supplies ActionTree and DefaultActionType.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.Cashier.SimulatorStrategyAdjustments;
namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier
{
	public class SimulatorStrategyAdjustmentsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title
		{
			get
			{
				return "Simulator strategy adjustments";
			}
		}

		public override MethodId LoadingMethodId
		{
			get
			{
				return MethodIdCM.GET_BOT_STRATEGIES_ADJUSTMENTS;
			}
		}

		public override Type TargetObjectType
		{
			get
			{
				return typeof(BLSimulatorStrategyAdjustments);
			}
		}

		public override Type FilterReportType
		{
			get
			{
				return typeof(BLSimulatorStrategiesAdjusnmentFilter);
			}
		}

		public override PermissionsInfo PermissionsInfo
		{
			get
			{
				// The permission text is Title plus the server explorer suffix.
				return new PermissionsInfo("Simulator strategy adjustments (Server Explorer)");
			}
		}
	}
}
