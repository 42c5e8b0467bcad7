/*
 * Report action that opens the appearance editor for the selected row, guarded by the permission
 * string below.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance;

internal class ChangeAppearanceAction: SingleSelectionAction
{
    public override string GetCaption()
    {
        return "Change appearance";
    }

    protected override string Permission => "Edit game client appearance (Poker games)";

    protected override void Execute(BLBase selectedObject, IController controller)
    {
        // The selected object must be a BLGameClientAppearanceReport, otherwise the cast throws.
        // Its face picks the face to edit, and the report context lets a successful save reload
        // the report.
        new ChangeAppearanceActionLogic(((BLGameClientAppearanceReport) selectedObject).Face, selectedObject.Server, controller.CurrentReportContext).Call();
    }
    
    protected override void Execute(BLBase selectedObject)
    {
    }


}
