/*
 * Opens a selected table group in edit mode only when the user holds the edit permission and the
 * group is not active. An active group, or a user with only view rights, gets view mode instead. A
 * user with neither permission gets the object opened through OpenObjectManager.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.ReportsBase;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.Settings.TableGroups
{
	internal class EditViewRummyTableGroupAction : SingleSelectionAction
	{
		public override string GetCaption()
		{
			return "Open rummy table group settings";
		}

		public override PermissionsInfo GetPermissions()
		{
			return new PermissionsInfo("Edit Rummy table group","View Rummy table group");
		}

		protected override void Execute(BLBase selectedObject)
		{
			BLRummyTableGroup rummyTableGroup = (BLRummyTableGroup)selectedObject;
			var server = rummyTableGroup.Server;
			// Because of the !Active condition, an enabled group falls through to view mode even
			// for a user allowed to edit.
			if (PermissionsUtils.Check("Edit Rummy table group", server) && !rummyTableGroup.Active)
			{
				new RummyTableGroupActionLogic(rummyTableGroup, server, OperationType.Edit).Call();
			}
			else if (PermissionsUtils.Check("View Rummy table group", server))
			{
				new RummyTableGroupActionLogic(rummyTableGroup, server, OperationType.View).Call();
			}
			else
			{
				OpenObjectManager.Instance.OpenObject(rummyTableGroup, true);
			}
		}
	}
}
