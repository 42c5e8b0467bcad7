/*
 * Describes the chargeback history report for the server explorer cashier section. Each override
 * returns a constant, pairing the GET_CHARGEBACKS loading method with BLChargeBack rows and a
 * BLChargebackFilter. Its only action, viewing payment means, is also the default action, so the
 * default is always present in the action tree.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.ChargeBacks;
namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier
{
	public class ChargeBackDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title
		{
			get
			{
				return "Chargebacks";
			}
		}

		public override MethodId LoadingMethodId
		{
			get
			{
				return MethodIdCM.GET_CHARGEBACKS;
			}
		}

		public override Type TargetObjectType
		{
			get
			{
				return typeof(BLChargeBack);
			}
		}

		public override Type FilterReportType
		{
			get
			{
				return typeof(BLChargebackFilter);
			}
		}

		public override PermissionsInfo PermissionsInfo
		{
			get
			{
				return new PermissionsInfo("Chargebacks (Server Explorer)");
			}
		}

		public override Type DefaultActionType
		{
			get
			{
				return typeof(ViewPaymentMeansForChargeBackAction);
			}
		}

		public override IList<ITreeConfigActionItem> ActionTree
		{
			get
			{
				// A fresh one-element array is built on every read, so a caller that keeps it
				// shares nothing with later reads.
				return new ITreeConfigActionItem[1]
				{
					new ViewPaymentMeansForChargeBackAction()
				};
			}
		}
	}
}
