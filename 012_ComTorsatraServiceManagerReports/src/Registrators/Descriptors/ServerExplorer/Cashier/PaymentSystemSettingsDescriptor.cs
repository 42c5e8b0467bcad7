/*
 * Describes the payment system settings report, which loads BLPaymentSystemSettingsRow rows
 * through GET_PAYMENT_SYSTEM_SETTINGS with a BLPaymentSystemSettingsFilter. Editing the settings
 * is the single action and also the default action.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PaymentSystemSettings;
namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier
{
	public class PaymentSystemSettingsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title
		{
			get
			{
				return "Payment system settings";
			}
		}

		public override MethodId LoadingMethodId
		{
			get
			{
				return MethodIdCM.GET_PAYMENT_SYSTEM_SETTINGS;
			}
		}

		public override Type TargetObjectType
		{
			get
			{
				return typeof(BLPaymentSystemSettingsRow);
			}
		}

		public override Type FilterReportType
		{
			get
			{
				return typeof(BLPaymentSystemSettingsFilter);
			}
		}

		public override PermissionsInfo PermissionsInfo
		{
			get
			{
				// The permission string equals Title with no server explorer suffix, as in the
				// exchange rate descriptor.
				return new PermissionsInfo("Payment system settings");
			}
		}

		public override IList<ITreeConfigActionItem> ActionTree
		{
			get
			{
				// A one-element array created fresh on every read.
				return new ITreeConfigActionItem[1]
				{
					new EditPaymentSystemSettingsAction()
				};
			}
		}

		public override Type DefaultActionType
		{
			get
			{
				return typeof(EditPaymentSystemSettingsAction);
			}
		}
	}
}
