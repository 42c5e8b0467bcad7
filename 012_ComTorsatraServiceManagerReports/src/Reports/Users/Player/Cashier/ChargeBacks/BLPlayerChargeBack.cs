/*
 * Player-explorer variant of the chargeback row. Data and construction come entirely from the base
 * chargeback. Only the default explorer and the display order of properties change.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.ChargeBacks;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.ChargeBacks
{
	[ClassVersion("1.10")]
	internal class BLPlayerChargeBack : BLChargeBack
	{
		protected BLPlayerChargeBack()
		{
		}

		protected BLPlayerChargeBack(TChargeback chargeback, IServer server) : base(chargeback, server)
		{
		}

		/// <summary>
		/// The name given here must match a property name, and it also appears in the order list
		/// below.
		/// </summary>
		public override string DefaultExplorer => "InitiatorLogin";

		public override string[] GetOrderProperties()
		{
			// Names are plain strings because the properties are declared in the base class, so
			// renaming one there means editing this list too.
			return new string[]
			{
				"ShortId",
				"PlayerLogin",
				"FinishDate",
				"ChargedAmount",
				"ChargedPlayerFee",
				"OrderAmount",
				"PaymentSystemType",
				"PaymentMeansNumber",
				"InternalId",
				"DepositStartDate",
				"DepositIdLink",
				"InitiatorLogin",
				"Bonuses"
			};
		}
	}
}
