/*
 * Marks every selected player as trusted in one call. The action is offered only when all selected
 * rows are untrusted players that pass UserHelper.IsPlayerEnabled. Their ids are converted to base
 * GUIDs and passed with true to TrustDetrustPlayerActionLogic.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;

internal class MarkPlayerAsTrustedAction : MultiSelectionReportAction
{
    public override string GetCaption()
    {
        return "Mark as trusted";
    }

    protected override string Permission => "Mark player as trusted (Server Explorer)";

    protected override bool CheckState(IList<BLBase> selectedObjects)
    {
        // Cast throws if any selected object is not a BLPlayerSummaryInfo, and All returns true
        // for an empty list.
        return selectedObjects.Cast<BLPlayerSummaryInfo>().All((BLPlayerSummaryInfo player) => !player.IsTrust && UserHelper.IsPlayerEnabled(player));
    }

    protected override void Execute(IList<BLBase> selectedObjects, IServer server)
    {
        // GetBase converts each row's GUID into the BLBaseGUID form that Call takes for a
        // collection. The list is materialised before the call.
        ICollection<BLBaseGUID> playersId = selectedObjects.Select((BLBase obj) => obj.Guid.GetBase()).ToList();
        new TrustDetrustPlayerActionLogic().Call(playersId, true, server);
    }
}
