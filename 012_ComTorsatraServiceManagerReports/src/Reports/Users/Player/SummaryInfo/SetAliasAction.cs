/*
 * Sets an alias for the enabled players in a selection. Unlike the trust actions, a mixed
 * selection is allowed: the action is offered when at least one selected player is enabled. Only
 * the enabled players are sent to SetAliasActionLogic.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;

internal class SetAliasAction : MultiSelectionReportAction
{
    protected override string Permission => "Set player alias (Server Explorer)";

    public override string GetCaption()
    {
        return "Set alias";
    }

    protected override bool CheckState(IList<BLBase> selectedObjects)
    {
        // Any needs only one enabled player, so selecting three rows where two are disabled still
        // enables the action.
        return GetEnabledPlayers(selectedObjects).Any();
    }

    private static IEnumerable<BLBase> GetEnabledPlayers(IEnumerable<BLBase> players)
    {
        // Cast throws if a selected object is not a BLPlayerSummaryInfo. The Where filter is lazy
        // until enumerated.
        return players.Cast<BLPlayerSummaryInfo>().Where(UserHelper.IsPlayerEnabled);
    }

    protected override void Execute(IList<BLBase> selectedObjects, IServer server)
    {
        // Disabled rows are dropped here. For example, three selected rows with one disabled pass
        // two players to SetAliasActionLogic.
        IList<BLBase> players = GetEnabledPlayers(selectedObjects).ToList();
        new SetAliasActionLogic().Call(players, server);
    }
}
