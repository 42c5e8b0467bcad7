/*
 * Describes the withdrawal export report, which loads BLExportWithdrawals through
 * EXPORT_WITHDRAWALS with a BLExportWithdrawalsFilter. Its one action writes to a file.
 * DefaultActionType is not overridden, so the export action is not set as the default here.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.ExportWithdrawals;
namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier
{
	public class ExportWithdrawalsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title
		{
			get
			{
				return "Export withdrawals (BankWire for Renlelix)";
			}
		}

		public override MethodId LoadingMethodId
		{
			get
			{
				return MethodIdCM.EXPORT_WITHDRAWALS;
			}
		}

		public override Type TargetObjectType
		{
			get
			{
				return typeof(BLExportWithdrawals);
			}
		}

		public override Type FilterReportType
		{
			get
			{
				return typeof(BLExportWithdrawalsFilter);
			}
		}

		public override PermissionsInfo PermissionsInfo
		{
			get
			{
				// The permission text is the same literal as Title but is written separately, so
				// editing one does not update the other.
				return new PermissionsInfo("Export withdrawals (BankWire for Renlelix)");
			}
		}

		public override IList<ITreeConfigActionItem> ActionTree
		{
			get
			{
				return new ITreeConfigActionItem[1]
				{
					new ExportWithdrawalsToFileAction()
				};
			}
		}
	}
}
