/*
 * Opens the limit management window for the selected play limit, using ManagePlayLimitsActionLogic
 * with the clone flag left false.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.PlayLimits;

internal class ManagePlayLimitsAction : SingleSelectionAction
{
    public override string GetCaption()
    {
        return "Manage limits";
    }

    protected override string Permission => "Manage simultaneous play limits";

    protected override void Execute(BLBase selectedObject)
    {
        new ManagePlayLimitsActionLogic((BLBaseGUID) selectedObject.Guid, selectedObject.Server).Call();
    }
}
