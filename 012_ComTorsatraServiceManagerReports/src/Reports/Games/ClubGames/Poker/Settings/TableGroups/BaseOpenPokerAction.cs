/*
 * Base for single-selection actions that open a boost pool, or the settings behind a table group
 * history row, in edit or view mode. The view and edit permission names come from the subclass and
 * are given as this action's permissions. Execute reads the server, active flag and id from the
 * supported row types. Call then picks edit, view or the generic object opener, in that order.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.TablesHistory;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups
{
	internal abstract class BaseOpenPokerAction : SingleSelectionAction
	{
		private readonly string viewPermission;
		private readonly string editPermission;


		protected BaseOpenPokerAction(string viewPermission, string editPermission)
		{
			this.viewPermission = viewPermission;
			this.editPermission = editPermission;
		}


		public override PermissionsInfo GetPermissions()
		{
			return new PermissionsInfo(this.viewPermission, this.editPermission);
		}

		protected override bool CheckState(BLBase selectedObject)
		{
			// History rows for private tables disable the action; every other row type keeps it
			// enabled.
			if (selectedObject is PokerTableGroupHistoryReport history)
			{
				return !history.PrivateTable;
			}

			return true;
		}

		protected override void Execute(BLBase selectedObject)
		{
			switch (selectedObject)
			{
				case PokerBoostPoolsReport poolsReport:
					this.Call(poolsReport.Server, poolsReport.Active, poolsReport.Guid, selectedObject);
					break;

				// For history rows, the settings id is opened rather than the history row itself,
				// and its active flag comes from IsTableSettingActive.
				case PokerTableGroupHistoryReport history:
					this.Call(history.Server, history.IsTableSettingActive, history.SettingsId, selectedObject);
					break;

				default:
					throw new TorsatraException($"Unsupported type: {selectedObject.GetType()}");
			}
		}


		private void Call(IServer server, bool isActive, BLBaseGUID id, BLBase selectedObject)
		{
			// Editing needs the edit permission and an inactive item. For example, an active pool
			// opens in view mode even for a user who may edit.
			if (PermissionsUtils.Check(this.editPermission, server) && !isActive)
			{
				var logic = new PokerTableGroupActionLogic(server);
				logic.Edit(id);
				return;
			}

			if (PermissionsUtils.Check(this.viewPermission, server))
			{
				var logic = new PokerTableGroupActionLogic(server);
				logic.View(id);
				return;
			}

			// Without either permission, the row is handed to the generic object opener.
			OpenObjectManager.Instance.OpenObject(selectedObject, true);
		}
	}
}
