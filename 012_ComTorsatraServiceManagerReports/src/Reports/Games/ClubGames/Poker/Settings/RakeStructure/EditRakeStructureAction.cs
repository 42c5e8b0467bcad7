/*
 * Opens the selected rake structure list row in the rake structure form in edit mode; the
 * selection must be a BLRakeStructureListItem or the cast throws.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.RakeStructure;

class EditRakeStructureAction : SingleSelectionAction
{
    public override string GetCaption()
    {
        return "Edit rake structure";
    }

    protected override string Permission => "Edit poker rake structure";

    protected override void Execute(BLBase selectedObject)
    {
        var item = (BLRakeStructureListItem)selectedObject;
        new RakeStructureActionLogic(item.Server).Edit(item.Guid);
    }
}
