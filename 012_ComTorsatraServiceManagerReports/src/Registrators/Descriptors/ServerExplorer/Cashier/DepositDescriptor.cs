/*
 * Describes the deposit history report, in which GET_DEPOSITS loads BLDeposit rows filtered by
 * BLDepositFilter under a one-element permission array. Its action tree is the withdrawal report's
 * list with a fraud-marking action added at the front. Viewing payment means is the default
 * action, the same action type the withdrawal report uses.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Deposits;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Transactions;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Deposits;
namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier
{
	public class DepositDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title
		{
			get
			{
				return "Deposits";
			}
		}

		public override MethodId LoadingMethodId
		{
			get
			{
				return MethodIdCM.GET_DEPOSITS;
			}
		}

		public override Type TargetObjectType
		{
			get
			{
				return typeof(BLDeposit);
			}
		}

		public override Type FilterReportType
		{
			get
			{
				return typeof(BLDepositFilter);
			}
		}

		public override PermissionsInfo PermissionsInfo
		{
			get
			{
				return new PermissionsInfo(new string[1] { "Deposits (Server Explorer)" });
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
				// There are six entries: mark as fraud, approve, decline, restart, a separator and
				// the view action. The declared size must match the number of initializer items,
				// or compilation fails.
				return new ITreeConfigActionItem[6]
				{
					new MarkAsFraudPaymentAction(),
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
