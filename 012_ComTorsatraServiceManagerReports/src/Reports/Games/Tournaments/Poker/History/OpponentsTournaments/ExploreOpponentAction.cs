/*
 * Opens the player explorer for the opponent of each selected opponent-tournament row. The player
 * explorer permission string controls access. Each row gives one link, its OpponentLogin, in
 * selection order. The links, the selection and the controller go to the shared open-explorer
 * action.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.ReportsBase;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsTournaments
{
internal class ExploreOpponentAction : MultiSelectionReportAction
{
    protected override string Permission { get; } =
        "Player account info (Player Explorer)";


    public override string GetCaption()
    {
        return "Explore opponent";
    }


    protected override void
        Execute(
        IReadOnlyList<BLBase> selectedObjects,
        IController controller)
    {
        // Both casts throw if a selected row or its login is not of the expected type.
        var links =
            selectedObjects.Cast<OpponentTournamentReport>()
                .Select(report => report.OpponentLogin).Cast<IExplorerLink>()
                .ToList();
        ActionManager.Instance.OpenExplorerAction.Open(
            selectedObjects,
            links,
            controller);
    }
}}
