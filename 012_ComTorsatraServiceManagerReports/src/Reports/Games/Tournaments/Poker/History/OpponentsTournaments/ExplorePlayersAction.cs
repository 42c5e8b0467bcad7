/*
 * Opens the player explorer for both players of each selected row. The hero login and then the
 * opponent login are flattened into one list, so n rows give 2n links. The list goes to the shared
 * open-explorer action.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsTournaments
{
internal class ExplorePlayersAction : MultiSelectionReportAction
{
    protected override string Permission { get; } =
        "Player account info (Player Explorer)";


    public override string GetCaption()
    {
        return "Explore players";
    }


    protected override void
        Execute(
        IReadOnlyList<BLBase> selectedObjects,
        IController controller)
    {
        // For rows (h, o1) and (h, o2) this gives [h, o1, h, o2], and repeated logins are kept.
        var links =
            selectedObjects.Cast<OpponentTournamentReport>()
                .SelectMany(
                    (report) =>
                        new[] { report.HeroLogin, report.OpponentLogin })
                .Cast<IExplorerLink>()
                .ToList();
        ActionManager.Instance.OpenExplorerAction.Open(
            selectedObjects,
            links,
            controller);
    }
}}
