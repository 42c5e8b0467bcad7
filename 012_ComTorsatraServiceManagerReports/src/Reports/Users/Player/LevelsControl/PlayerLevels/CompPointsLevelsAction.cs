/*
 * Report action, guarded by the Manage levels permission, that opens the comp points level editor
 * for the selected report row.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.LevelsControl.PlayerLevels;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.ReportsBase;

internal class CompPointsLevelsAction : SingleSelectionAction
{
    protected override string Permission => "Manage levels";

    public override string GetCaption()
    {
        return "Manage levels";
    }

    /// <summary>
    /// This is async void, so failures must be caught here and passed to MessageHelper, including a
    /// selected object that is not a BLCompPointsLevelsReport.
    /// </summary>
    protected override async void Execute(BLBase selectedObject)
    {
        try
        {
            await new CompPointsLevelsActionLogic(
                ((BLCompPointsLevelsReport)selectedObject).Guid,
                selectedObject.Server).Call();
        }
        catch (System.Exception ex)
        {
            MessageHelper.ProcessError(ex);
        }
    }
}
