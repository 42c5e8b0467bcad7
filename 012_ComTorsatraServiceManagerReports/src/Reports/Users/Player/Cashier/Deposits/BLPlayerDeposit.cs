/*
 * Player-explorer variant of the deposit row. It keeps the base deposit's data and construction.
 * It changes the caption to "Player Deposit", opens the Initiator explorer by default, and fixes
 * the order of properties.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Deposits;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Deposits
{
	[ClassVersion("1.26")]
	internal class BLPlayerDeposit : BLDeposit
	{
		protected BLPlayerDeposit()
		{
		}

		protected BLPlayerDeposit(TDeposit info, IServer server) : base(info, server)
		{
		}

		/// <summary>
		/// The name must match a property; Initiator also appears near the end of the order list.
		/// </summary>
		public override string DefaultExplorer => "Initiator";

		public override string GetCaption()
		{
			return "Player Deposit";
		}

		public override string[] GetOrderProperties()
		{
			// Names are plain strings matched against base-class properties, so renaming one in
			// the base requires editing this list.
			return new string[]
			{
				"ShortId",
				"PlayerAccount",
				"StartDate",
				"FinishDate",
				"Status",
				"PlayerAttributes",
				"TopUpAmount",
				"TopUpPlayerFee",
				"OrderAmount",
				"OrderPlayerFee",
				"PaymentSystemType",
				"PaymentMeansNumber",
				"InternalId",
				"ExternalId1",
				"ExternalId2",
				"First",
				"DepositDetails",
				"Comment",
				"Initiator",
				"PromoUsages"
			};
		}
	}
}
