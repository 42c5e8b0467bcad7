/*
 * Configures how BLCreditBack properties render in the report. OrderAmount and PlayerAccount are
 * tinted by the withdrawal status through FormatStatusColor. WithdrawalDetails and Comment are
 * shown as memo text.
 */
using System.Drawing;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.UIComponents;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Common;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.CreditBacks
{
	internal class CreditBackReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<BLCreditBack>
	{
		public override void Configure()
		{
			WithProperty(creditBack => creditBack.OrderAmount)
				.HasColorFormatter(FormatStatusColor);
			WithProperty(creditBack => creditBack.PlayerAccount)
				.HasColorFormatter(FormatStatusColor);
			WithProperty(creditBack => creditBack.WithdrawalDetails)
				.AsMemo();
			WithProperty(creditBack => creditBack.Comment)
				.AsMemo();
		}

		/// <summary>
		/// Compares the selected status GUID with the server's payment operation status constants:
		/// Failed gives red, Locked orange, Pending gray and Started green. Any other status
		/// returns null, so no colour is chosen here. The cast requires Status.Selected to be a
		/// BLBaseGUID.
		/// </summary>
		private static Color? FormatStatusColor(BLCreditBack context)
		{
			BLBaseGUID selected = (BLBaseGUID)context.Status.Selected;
			ServerConstants.BLPaymentOperationStatuses statuses = context.Constants.PaymentOperationStatuses;
			if (selected.Equals(statuses.Failed))
			{
				return UserColors.RedColor;
			}
			if (selected.Equals(statuses.Locked))
			{
				return UserColors.OrangeColor;
			}
			if (selected.Equals(statuses.Pending))
			{
				return UserColors.GrayColor;
			}
			if (selected.Equals(statuses.Started))
			{
				return UserColors.GreenColor;
			}
			return null;
		}
	}
}
