/*
 * Removes trust from the single selected player. The action is offered only when that player is
 * currently trusted and enabled. It passes the row's GUID and server to
 * TrustDetrustPlayerActionLogic with false.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;

internal class MarkPlayerAsUntrustedForPlayerAction : SingleSelectionAction
{
    public override string GetCaption()
    {
        return "Distrust";
    }

    protected override string Permission => "Distrust player (Player Explorer)";

    protected override bool CheckState(BLBase selectedObject)
    {
        BLPlayerSummaryInfo player = (BLPlayerSummaryInfo)selectedObject;
        return player.IsTrust && UserHelper.IsPlayerEnabled(player);
    }

    protected override void Execute(BLBase selectedObject)
    {
        // The row's BLGUID goes straight into a one-element array, matching the single-player
        // trust action.
        BLGUID[] playersId = new BLGUID[1] { selectedObject.Guid };
        new TrustDetrustPlayerActionLogic().Call(playersId, false, selectedObject.Server);
    }
}
