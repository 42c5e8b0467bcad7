/*
 * Clone action for a play limit. It opens the limit management window for the selected limit with
 * the clone flag set to true.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.PlayLimits;

internal class ClonePlayLimitAction : SingleSelectionAction
{
    public override string GetCaption()
    {
        return "Clone limit";
    }

    protected override string Permission => "Clone simultaneous play limits";

    protected override void Execute(BLBase selectedObject)
    {
        // The selected object's Guid must be a BLBaseGUID, or the cast throws.
        new ManagePlayLimitsActionLogic((BLBaseGUID) selectedObject.Guid, selectedObject.Server, true).Call();
    }
}
