/*
 * Describes the P2P revenue payments report, which loads BLPlayerRevenuePayment rows through
 * GET_P2_P_REVENUE_PAYMENTS with a BLPlayerRevenuePaymentFilter. Its types come from the player
 * referring namespace, and it overrides no actions.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Referring.RevenuePayments;
namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier
{
	public class PlayerRevenuePaymentDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title
		{
			get
			{
				return "P2P revenue payments";
			}
		}

		public override MethodId LoadingMethodId
		{
			get
			{
				return MethodIdCM.GET_P2_P_REVENUE_PAYMENTS;
			}
		}

		public override Type TargetObjectType
		{
			get
			{
				return typeof(BLPlayerRevenuePayment);
			}
		}

		public override Type FilterReportType
		{
			get
			{
				return typeof(BLPlayerRevenuePaymentFilter);
			}
		}

		public override PermissionsInfo PermissionsInfo
		{
			get
			{
				// The permission text is Title with the server explorer suffix, written as a
				// separate literal.
				return new PermissionsInfo("P2P revenue payments (Server Explorer)");
			}
		}
	}
}
