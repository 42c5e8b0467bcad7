/*
 * Describes the payment means list report, which loads BLPaymentMeansListItem rows through
 * GET_PAYMENT_MEANS_LIST with a BLPaymentMeansFilter. Opening an item is the default action and
 * the first action. A separator then sets it apart from the two actions that change an item's
 * active or deleted state.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts.ViewPaymentMean;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans;
namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier
{
	public class PaymentMeansDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title
		{
			get
			{
				return "Payment means";
			}
		}

		public override MethodId LoadingMethodId
		{
			get
			{
				return MethodIdCM.GET_PAYMENT_MEANS_LIST;
			}
		}

		public override Type TargetObjectType
		{
			get
			{
				return typeof(BLPaymentMeansListItem);
			}
		}

		public override Type FilterReportType
		{
			get
			{
				return typeof(BLPaymentMeansFilter);
			}
		}

		public override PermissionsInfo PermissionsInfo
		{
			get
			{
				return new PermissionsInfo("Payment means (Server Explorer)");
			}
		}

		public override Type DefaultActionType
		{
			get
			{
				return typeof(OpenPaymentMeansAction);
			}
		}

		public override IList<ITreeConfigActionItem> ActionTree
		{
			get
			{
				// Four entries are rebuilt on each read: open, separator, mark active and mark
				// deleted. The array size must equal the number of initializer items.
				return new ITreeConfigActionItem[4]
				{
					new OpenPaymentMeansAction(),
					new ActionSeparator(),
					new MarkPaymentMeansAsActiveAction(),
					new MarkPaymentMeansAsDeletedAction()
				};
			}
		}
	}
}
