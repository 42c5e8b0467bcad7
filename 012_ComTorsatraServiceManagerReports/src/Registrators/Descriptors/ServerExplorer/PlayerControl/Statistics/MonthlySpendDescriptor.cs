/*
 * Describes the monthly spend report: GET_MONTHLY_SPEND loads BLMonthlySpendRecord rows filtered
 * by BLMonthlySpendFilter under the "Monthly spend" permission. No ActionTree or DefaultActionType
 * is overridden, so both keep their ReportDescriptor values.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.MonthlySpend;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PlayerControl.Statistics
{
	public class MonthlySpendDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Monthly spend";

		public override MethodId LoadingMethodId => MethodIdCM.GET_MONTHLY_SPEND;

		public override Type TargetObjectType => typeof(BLMonthlySpendRecord);

		public override Type FilterReportType => typeof(BLMonthlySpendFilter);

		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Monthly spend");
	}
}
