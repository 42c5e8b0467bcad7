/*
 * Player Explorer action for one selected player. It casts the selection to BLPlayerSummaryInfo
 * and starts the exclude flow against that player's own server.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.PlayerGroups
{
	internal class ExcludeFromPlayerGroupsForPlayerAction : SingleSelectionAction
	{
		public override string GetCaption()
		{
			return "Exclude from player groups";
		}

		public override PermissionsInfo GetPermissions()
		{
			return new PermissionsInfo("Exclude from player groups (Player Explorer)");
		}

		protected override void Execute(BLBase selectedObject)
		{
			// The direct cast throws if the selected object is not a BLPlayerSummaryInfo.
			BLPlayerSummaryInfo player = (BLPlayerSummaryInfo)selectedObject;
			new ExcludeFromPlayerGroupsActionLogic(player, player.Server).Call();
		}
	}
}
