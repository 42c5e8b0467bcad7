/*
 * Adds a menu action that opens the player-limits editor for one selected
 * PlayersRestrictionsReport row. It is offered only while the row's player is enabled. Execute
 * passes the player, its server, the current report context and a permission flag to
 * GameRestrictionsActionLogic and runs it with Call.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.GameRestrictions;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PlayersLimit
{
	internal class EditGameRestrictionsAction : SingleSelectionAction
	{
		protected override string Permission
		{
			get => "Edit player limits (Server Explorer)";
		}

		public override string GetCaption()
		{
			return "Edit player limits";
		}

		protected override bool CheckState(BLBase selectedObject)
		{
			// The cast throws if the selection is not a PlayersRestrictionsReport.
			return UserHelper.IsPlayerEnabled(((PlayersRestrictionsReport) selectedObject).Player);
		}

		protected override void Execute(BLBase selectedObject, IController controller)
		{
			var restriction = (PlayersRestrictionsReport) selectedObject;
			var server = restriction.Server;
			bool hasPermissions = !PermissionsUtils.Check(GetPermissions(), server);

			new GameRestrictionsActionLogic(restriction.Player, server, controller.CurrentReportContext, hasPermissions).Call();
		}
	}
}
