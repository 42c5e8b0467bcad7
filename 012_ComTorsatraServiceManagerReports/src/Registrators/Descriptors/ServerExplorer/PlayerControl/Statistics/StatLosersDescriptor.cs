/*
 * Describes the losers statistics report, loading BLStatLosers rows through GET_LOSERS_STAT with
 * BLPlayerStatisticsFilter, the same filter type StatWinnersDescriptor uses. Actions and the
 * default action are left to ReportDescriptor, since nothing here overrides them.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Statistics.LosersList;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PlayerControl.Statistics
{
	public class StatLosersDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Losers";

		public override MethodId LoadingMethodId => MethodIdCM.GET_LOSERS_STAT;

		public override Type TargetObjectType => typeof(BLStatLosers);

		public override Type FilterReportType => typeof(BLPlayerStatisticsFilter);

		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Losers list");
	}
}
