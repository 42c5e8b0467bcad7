/*
 * Adds a create command that runs from a server node rather than a selected row. Execute gets only
 * the server and asks the windfall settings action logic to create a new setting there, with no
 * existing data passed in.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Actions;

internal class CreatePokerWindfallSettingsAction : ServerTreeAction
{
    public override string GetCaption()
    {
        return "Create poker windfall";
    }

    protected override string Permission
    {
        get
        {
            return "Create poker windfall";
        }
    }
        
    protected override void Execute(IServer server)
    {
        new PokerWindfallSettingsActionLogic(server).Create();
    }
}
