/*
 * Defines the player-explorer action "Compulsory cashout". It is enabled only when the selected
 * player is registered. Running it hands that player and its server to the cashout approval logic.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Cashouts
{
	internal class CompulsoryCashoutAction : SingleSelectionAction
	{
		public override string GetCaption()
		{
			return "Compulsory cashout";
		}

		protected override string Permission => "Make compulsory cashout (Player Explorer)";

		protected override bool CheckState(BLBase selectedObject)
		{
			// The cast assumes the selection is a player summary row; any other BLBase subtype
			// throws InvalidCastException.
			return UserHelper.IsPlayerRegistered((BLPlayerSummaryInfo)selectedObject);
		}
		
		protected override void Execute(BLBase selectedObject)
		{
			var player = (BLPlayerSummaryInfo)selectedObject;
			
			new CashoutApproveActionLogic(player.Player, "View payment means (Player Explorer)", player.Server).Call();
		}
	}
}
