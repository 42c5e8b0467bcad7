/*
 * Describes the winners statistics report, the counterpart of StatLosersDescriptor:
 * GET_WINNERS_STAT loads BLStatWinners rows, filtered by the shared BLPlayerStatisticsFilter under
 * the "Winners list" permission. It overrides no actions, so ActionTree and DefaultActionType keep
 * their ReportDescriptor values.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Statistics.LosersList;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Statistics.WinnersList;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PlayerControl.Statistics
{
	public class StatWinnersDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Winners";

		public override MethodId LoadingMethodId => MethodIdCM.GET_WINNERS_STAT;

		public override Type TargetObjectType => typeof(BLStatWinners);

		public override Type FilterReportType => typeof(BLPlayerStatisticsFilter);

		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Winners list");
	}
}
