/*
 * Player-explorer variant of the credit-back row. It keeps the base credit-back's data and
 * construction unchanged. It only sets the default explorer and the order of properties.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.CreditBacks;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.CreditBacks
{
	[ClassVersion("1.18")]
	internal class BLPlayerCreditBacks : BLCreditBack
	{
		protected BLPlayerCreditBacks()
		{
		}

		protected BLPlayerCreditBacks(TWithdrawal withdrawal, IServer server) : base(withdrawal, server)
		{
		}

		/// <summary>
		/// This default must match a property name; InitiatorLogin is also the last entry of the
		/// order list.
		/// </summary>
		public override string DefaultExplorer => "InitiatorLogin";

		public override string[] GetOrderProperties()
		{
			// Names are plain strings matched against base-class properties, so a rename there
			// needs a matching change here.
			return new[]
			{
				"ShortId",
				"PlayerAccount",
				"StartDate",
				"FinishDate",
				"Status",
				"PlayerAttributes",
				"WithdrawAmount",
				"WithdrawPlayerFee",
				"OrderAmount",
				"OrderPlayerFee",
				"PaymentSystemType",
				"PaymentMeansNumber",
				"CashoutId",
				"InternalId",
				"ExternalId1",
				"WithdrawalDetails",
				"CommentToUser",
				"Comment",
				"InitiatorLogin"
			};
		}
	}
}
