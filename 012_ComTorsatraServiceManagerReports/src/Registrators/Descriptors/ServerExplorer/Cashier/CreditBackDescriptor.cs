/*
 * Describes the withdrawals report. The title reads "Withdrawals", while the rows are BLCreditBack
 * objects loaded by GET_WITHDRAWALS and filtered by BLCreditBackFilter. Every override returns a
 * constant, so the descriptor holds no state of its own.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.CreditBacks;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Transactions;
namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier
{
	public class CreditBackDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title
		{
			get
			{
				return "Withdrawals";
			}
		}

		public override MethodId LoadingMethodId
		{
			get
			{
				return MethodIdCM.GET_WITHDRAWALS;
			}
		}

		public override Type TargetObjectType
		{
			get
			{
				return typeof(BLCreditBack);
			}
		}

		public override Type FilterReportType
		{
			get
			{
				return typeof(BLCreditBackFilter);
			}
		}

		public override PermissionsInfo PermissionsInfo
		{
			get
			{
				// The permission is given as a one-element string array, and its text differs from
				// Title, so renaming one leaves the other unchanged.
				return new PermissionsInfo(new string[1] { "Withdrawals (Server Explorer)" });
			}
		}

		public override Type DefaultActionType
		{
			get
			{
				return typeof(ViewPaymentMeansAction);
			}
		}

		public override IList<ITreeConfigActionItem> ActionTree
		{
			get
			{
				// There are five entries in order: approve, decline, restart, a separator, and
				// then the view action that DefaultActionType also names. The array is rebuilt on
				// each read.
				return new ITreeConfigActionItem[5]
				{
					new ManualApproveAction(),
					new ManualDeclineAction(),
					new RestartTransactionAction(),
					new ActionSeparator(),
					new ViewPaymentMeansAction()
				};
			}
		}
	}
}
