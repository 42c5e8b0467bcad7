/*
 * Offers an "Export tickets" action on a selected contest report. The action is shown only for
 * lottery contests and can be used only until the contest is completed. Running it passes the
 * report to ExportTicketsActionLogic, which opens the export form.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.LotteryTickets;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList.Lottery.ExportTickets;

internal class ExportTicketsAction : SingleSelectionAction
{
    public override string GetCaption()
    {
        return "Export tickets";
    }

    protected override string Permission => "Export lottery tickets";

    protected override ActionState CheckActionState(BLBase selectedObject)
    {
        // Any non-zero state from the base check is returned as is, so it takes precedence over
        // the lottery rules below.
        ActionState actionState = base.CheckActionState(selectedObject);
        if (actionState != 0)
        {
            return actionState;
        }
        ContestReport obj = (ContestReport)selectedObject;

        if (obj.ContestType != ContestType.Lottery)
        {
            return ActionState.Hidden;
        }

        // A completed lottery keeps the action visible but disabled.
        return obj.ContestStatus != ContestStatus.Completed ? ActionState.Enabled : ActionState.Disabled;
    }

    protected override void Execute(BLBase selectedObject)
    {
        new ExportTicketsActionLogic((ContestReport)selectedObject).Call();
    }
}
