/*
 * Marks the single selected player as trusted. The action is offered only when that player is not
 * trusted yet and is enabled. It passes the row's GUID and server to TrustDetrustPlayerActionLogic
 * with true.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;

internal class MarkPlayerAsTrustedForPlayerAction : SingleSelectionAction
{
    public override string GetCaption()
    {
        return "Mark as trusted";
    }

    protected override string Permission => "Mark player as trusted (Player Explorer)";

    protected override bool CheckState(BLBase selectedObject)
    {
        BLPlayerSummaryInfo player = (BLPlayerSummaryInfo)selectedObject;
        return !player.IsTrust && UserHelper.IsPlayerEnabled(player);
    }

    protected override void Execute(BLBase selectedObject)
    {
        // Unlike the multi-selection variant, the row's BLGUID is passed as is, inside a
        // one-element array, with no GetBase conversion.
        BLGUID[] playersId = new BLGUID[1] { selectedObject.Guid };
        new TrustDetrustPlayerActionLogic().Call(playersId, true, selectedObject.Server);
    }
}
