/*
 * Server tree entry that opens the play limit window for a whole server with no limit selected,
 * since only the server reaches ManagePlayLimitsActionLogic.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.PlayLimits;

internal class ManagePlayLimitsTreeAction : ServerTreeAction
{
    public override string GetCaption()
    {
        return "Manage simultaneous play";
    }

    protected override string Permission => "Manage simultaneous play limits";

    protected override void Execute(IServer server)
    {
        new ManagePlayLimitsActionLogic(server).Call();
    }
}
