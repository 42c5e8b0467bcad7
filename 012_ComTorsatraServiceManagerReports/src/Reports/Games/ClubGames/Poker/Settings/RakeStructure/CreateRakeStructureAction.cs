/*
 * Tree action that opens the rake structure form with a new structure, guarded by the Create poker
 * rake structure permission.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.RakeStructure;

class CreateRakeStructureAction : ServerTreeAction
{
    public override string GetCaption()
    {
        return "Create poker rake structure";
    }

    protected override string Permission => "Create poker rake structure";

    protected override void Execute(IServer server)
    {
        new RakeStructureActionLogic(server).Create();
    }
}
