/*
 * Describes the visits-by-OS report with the same filter type and GET_VISIT_STAT method as the
 * by-client descriptor. It switches only the row type, to BLVisitStatByOS.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PlayerControl.Statistics
{
	public class VisitStatByOSDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Visits by OS";
		public override Type TargetObjectType => typeof(Reports.Users.Player.Statistics.VisitStatistics.BLVisitStatByOS);
		public override Type FilterReportType => typeof(Reports.Users.Player.Statistics.VisitStatistics.BLVisitStatFilter);
		public override MethodId LoadingMethodId => MethodIdCM.GET_VISIT_STAT;
		/// <summary>
		/// This expression-bodied property builds a new PermissionsInfo on every read.
		/// </summary>
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Visit statistics by OS");
	}
}
