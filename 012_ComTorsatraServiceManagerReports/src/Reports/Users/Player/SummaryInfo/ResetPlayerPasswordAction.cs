/*
 * Resets the password of the single selected player. The action is offered only while that player
 * passes UserHelper.IsPlayerEnabled. It builds a ResetUserPasswordActionLogic for the player from
 * the summary row and runs it.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.ResetPassword;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;

internal class ResetPlayerPasswordAction : SingleSelectionAction
{
    protected override string Permission => "Reset player password";

    public override string GetCaption()
    {
        return "Reset password";
    }

    protected override bool CheckState(BLBase selectedObject)
    {
        return UserHelper.IsPlayerEnabled((BLPlayerSummaryInfo)selectedObject);
    }

    protected override void Execute(BLBase selectedObject)
    {
        BLPlayerSummaryInfo summaryInfo = (BLPlayerSummaryInfo)selectedObject;
        // The row supplies the GUID, the player's account, the full name and the server to
        // ForPlayer. The result is executed immediately with Call.
        ResetUserPasswordActionLogic.ForPlayer(summaryInfo.Guid, summaryInfo.Player.Account, summaryInfo.FullName, summaryInfo.Server).Call();
    }
}
