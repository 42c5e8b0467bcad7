/*
 * Opens, in edit mode, the rake structure referenced by a selected poker private tables setting.
 * It is enabled only when that setting has a non-empty rake structure guid, and it passes both the
 * view and edit permission names.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.PrivateTables;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.RakeStructure;

class OpenRakeStructureAction : SingleSelectionAction
{
    public override string GetCaption()
    {
        return "Open rake structure";
    }

    public override PermissionsInfo GetPermissions()
    {
        return new PermissionsInfo("View poker rake structure", "Edit poker rake structure");
    }

    protected override bool CheckState(BLBase selectedObject)
    {
        var guid = ((BLPokerPrivateTablesSetting)selectedObject).RakeStructureGuid;
        return guid != null && !guid.IsEmpty;
    }

    protected override void Execute(BLBase selectedObject)
    {
        var item = (BLPokerPrivateTablesSetting)selectedObject;
        new RakeStructureActionLogic(item.Server).Edit(item.RakeStructureGuid);
    }
}
