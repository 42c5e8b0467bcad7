/*
 * Single-selection action for editing a player's P2P referring settings. It is offered only when
 * the selected row's player is enabled. Execute takes no controller and passes only that player to
 * PlayerReferringSettingsActionLogic.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Settings.ReferringSettings
{
	using Com.Torsatra.ServiceManager.BizLogic;
	using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
	using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.P2PReferringSettings;
	using Com.Torsatra.ServiceManager.ReportsBase;

	internal class PlayerReferringSettingsAction : SingleSelectionAction
	{
		public override string GetCaption()
		{
			return "Edit P2P referring settings";
		}
		protected override string Permission => "Edit P2P referring settings (Player Explorer)";

		protected override bool CheckState(BLBase selectedObject)
		{
			return UserHelper.IsPlayerEnabled(((BLPlayerReferringSettings)selectedObject).Player);
		}

		protected override void Execute(BLBase selectedObject)
		{
			new PlayerReferringSettingsActionLogic(((BLPlayerReferringSettings)selectedObject).Player).Call();
		}
	}
}
