/*
 * Offers a "View lottery" action that is hidden for non-lottery contest reports and enabled for
 * lottery ones. When executed, it loads the lottery's extended info through
 * ViewLotteryActionLogic.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList.Lottery;

internal class ViewLotteryAction : SingleSelectionAction
{
    protected override string Permission => "View lottery";

    public override string GetCaption()
    {
        return "View lottery";
    }

    protected override ActionState CheckActionState(BLBase selectedObject)
    {
        ActionState actionState = base.CheckActionState(selectedObject);
        // A non-zero state from the base check is returned unchanged before any lottery-specific
        // rule applies.
        if (actionState != 0)
        {
            return actionState;
        }
        ContestReport contestReport = (ContestReport)selectedObject;
        if (contestReport.ContestType != ContestType.Lottery)
        {
            return ActionState.Hidden;
        }
        return ActionState.Enabled;
    }

    protected override void Execute(BLBase selectedObject)
    {
        ContestReport contestReport = (ContestReport)selectedObject;
        // The report's Guid is used as the leaderboard id for the lookup.
        new ViewLotteryActionLogic(contestReport.Guid, contestReport.Server).Call();
    }
}
