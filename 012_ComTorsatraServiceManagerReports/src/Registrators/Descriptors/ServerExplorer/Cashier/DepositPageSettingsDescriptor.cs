/*
 * Describes the deposit page settings report, loaded by GET_DEPOSIT_PAGE_SETTINGS. Unlike the
 * other descriptors here, its target type, DepositPageSettingsReport, lacks the BL prefix. The
 * filter is BLEmptyFilter with VisibleFilter set to false, and editing the settings is both the
 * only action and the default action.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.DepositPage;
namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier
{
	public class DepositPageSettingsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title
		{
			get
			{
				return "Deposit page settings";
			}
		}

		public override MethodId LoadingMethodId
		{
			get
			{
				return MethodIdCM.GET_DEPOSIT_PAGE_SETTINGS;
			}
		}

		public override Type TargetObjectType
		{
			get
			{
				return typeof(DepositPageSettingsReport);
			}
		}

		public override Type FilterReportType
		{
			get
			{
				return typeof(BLEmptyFilter);
			}
		}

		/// <summary>
		/// Returning false pairs with the empty filter type above.
		/// </summary>
		public override bool VisibleFilter
		{
			get
			{
				return false;
			}
		}

		public override PermissionsInfo PermissionsInfo
		{
			get
			{
				return new PermissionsInfo("Deposit page settings (Server Explorer)");
			}
		}

		public override IList<ITreeConfigActionItem> ActionTree
		{
			get
			{
				// Builds a new List on each read instead of an array, so the caller gets a
				// growable collection it can add to without affecting later reads.
				List<ITreeConfigActionItem> list = new List<ITreeConfigActionItem>();
				list.Add(new EditDepositPageSettingsAction());
				return list;
			}
		}

		public override Type DefaultActionType
		{
			get
			{
				return typeof(EditDepositPageSettingsAction);
			}
		}
	}
}
