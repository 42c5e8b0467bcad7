/*
 * Gives a bonus to the one player behind the selected summary row. The action is offered only
 * while that player passes UserHelper.IsPlayerEnabled. It then hands the player and the row's
 * server to GiveBonusAction.Execute.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;

internal class GiveBonusForPlayerAction : SingleSelectionAction
{
    public override string GetCaption()
    {
        return "Give a bonus";
    }

    protected override string Permission => "Give player a bonus (Player Explorer)";

    protected override bool CheckState(BLBase selectedObject)
    {
        return UserHelper.IsPlayerEnabled((BLPlayerSummaryInfo)selectedObject);
    }

    protected override void Execute(BLBase selectedObject)
    {
        BLPlayerSummaryInfo summaryInfo = (BLPlayerSummaryInfo)selectedObject;
        // GiveBonusAction.Execute takes an array of players, so the single player is wrapped in a
        // one-element array.
        BLPlayer[] players = new BLPlayer[1] { summaryInfo.Player };
        IServer server = selectedObject.Server;
        GiveBonusAction.Execute(players, server);
    }
}
