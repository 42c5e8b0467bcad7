/*
 * Removes trust from every selected player in one call. The action is offered only when all
 * selected rows are trusted players that pass UserHelper.IsPlayerEnabled. Their ids are converted
 * to base GUIDs and passed with false to TrustDetrustPlayerActionLogic.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;

internal class MarkPlayerAsUntrustedAction : MultiSelectionReportAction
{
    public override string GetCaption()
    {
        return "Distrust";
    }

    protected override string Permission => "Distrust player (Server Explorer)";

    protected override bool CheckState(IList<BLBase> selectedObjects)
    {
        // This is the mirror of the trust check: every row must currently be trusted and enabled.
        // A single untrusted or disabled row hides the action for the whole selection.
        return selectedObjects.Cast<BLPlayerSummaryInfo>().All((BLPlayerSummaryInfo player) => player.IsTrust && UserHelper.IsPlayerEnabled(player));
    }

    protected override void Execute(IList<BLBase> selectedObjects, IServer server)
    {
        ICollection<BLBaseGUID> playersId = selectedObjects.Select((BLBase obj) => obj.Guid.GetBase()).ToList();
        // The false argument is what makes this call distrust the players rather than trust them.
        new TrustDetrustPlayerActionLogic().Call(playersId, false, server);
    }
}
