/*
 * Player Explorer action for editing a player's transaction fees; it has its own permission string
 * and is available only while the selected fee row's player is enabled.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.TransactionFeesFromPlayers
{
	internal class EditPlayerFeesAction : EditFeesAction
	{
		protected override string Permission => "Edit transaction fees from player (Player Explorer)";

		protected override bool CheckState(BLBase selectedObject)
		{
			// The selected object must be a BLTransactionFeeFromPlayers, since it is cast directly
			// to reach its User.
			return UserHelper.IsPlayerEnabled(((BLTransactionFeeFromPlayers)selectedObject).User);
		}
	}
}
