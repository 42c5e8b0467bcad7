/*
 * Opens the tournament explorer for each selected opponent-tournament row, gated by the tournament
 * explorer permission string. Each row's TournamentNameLink becomes one link, in selection order.
 * The links go to the shared open-explorer action along with the selection and controller.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.ReportsBase;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsTournaments
{
internal class ExploreTournamentAction : MultiSelectionReportAction
{
    protected override string Permission { get; } =
        "Tournament info (Tournament Explorer)";


    public override string GetCaption()
    {
        return "Explore tournament";
    }


    protected override void
        Execute(
        IReadOnlyList<BLBase> selectedObjects,
        IController controller)
    {
        // The cast throws if a row is not an OpponentTournamentReport.
        var links =
            selectedObjects.Cast<OpponentTournamentReport>()
                .Select(report => report.TournamentNameLink).Cast<
                    IExplorerLink>()
                .ToList();
        ActionManager.Instance.OpenExplorerAction.Open(
            selectedObjects,
            links,
            controller);
    }
}}
