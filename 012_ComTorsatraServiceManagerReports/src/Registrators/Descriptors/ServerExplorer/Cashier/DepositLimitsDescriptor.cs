/*
 * Describes the deposit limits settings report, which loads BLDepositLimits through
 * GET_DEPOSIT_LIMITS with a BLDepositLimitsFilter. Its single action, editing limits, is also the
 * default action.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.DepositLimits;
namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier
{
	public class DepositLimitsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title
		{
			get
			{
				return "Deposit limits settings";
			}
		}

		/// <summary>
		/// Hard-wired to true. Among the descriptors in this folder, only this one overrides
		/// FullReloadByChangedObjects.
		/// </summary>
		public override bool FullReloadByChangedObjects
		{
			get
			{
				return true;
			}
		}

		public override MethodId LoadingMethodId
		{
			get
			{
				return MethodIdCM.GET_DEPOSIT_LIMITS;
			}
		}

		public override Type TargetObjectType
		{
			get
			{
				return typeof(BLDepositLimits);
			}
		}

		public override Type FilterReportType
		{
			get
			{
				return typeof(BLDepositLimitsFilter);
			}
		}

		public override PermissionsInfo PermissionsInfo
		{
			get
			{
				// The permission string adds the server explorer suffix to Title.
				return new PermissionsInfo("Deposit limits settings (Server Explorer)");
			}
		}

		public override IList<ITreeConfigActionItem> ActionTree
		{
			get
			{
				// A one-element array, built anew each time the property is read.
				return new ITreeConfigActionItem[1]
				{
					new EditDepositLimitsAction()
				};
			}
		}

		public override Type DefaultActionType
		{
			get
			{
				return typeof(EditDepositLimitsAction);
			}
		}
	}
}
