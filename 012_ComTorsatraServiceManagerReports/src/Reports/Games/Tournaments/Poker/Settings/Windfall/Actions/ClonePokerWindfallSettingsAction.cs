/*
 * Adds a clone command for one selected windfall setting row. When it runs, the command hands the
 * row's server and Guid to the shared windfall settings action logic, which makes the copy.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Actions;

internal class ClonePokerWindfallSettingsAction : SingleSelectionAction
{
    public override string GetCaption()
    {
        return "Clone windfall";
    }

    protected override string Permission
    {
        get
        {
            return "Clone poker windfall";
        }
    }
        
    protected override void Execute(BLBase selectedObject)
    {
        // The cast throws InvalidCastException if the selected object is not a
        // BLPokerWindfallSettingsReport.
        BLPokerWindfallSettingsReport settingsReport = (BLPokerWindfallSettingsReport)selectedObject;
        new PokerWindfallSettingsActionLogic(settingsReport.Server).Clone(settingsReport.Guid);
    }
}
