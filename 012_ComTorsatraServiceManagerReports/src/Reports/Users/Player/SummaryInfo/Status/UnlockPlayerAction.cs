/*
 * Defines the Unlock action in two forms. UnlockPlayerAction derives from
 * ChangeMultiPlayerStatusAction and UnlockPlayerForPlayerAction from ChangePlayerStatusAction.
 * Each sets only the caption, the permission name and the Unlock action type, and inherits all
 * other behaviour.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.Status;

internal class UnlockPlayerAction : ChangeMultiPlayerStatusAction
{
    public override string GetCaption() => "Unlock";

    protected override string Permission => "Unlock player";

    protected override ChangePlayerStatusBean.ActionTypes ActionType => ChangePlayerStatusBean.ActionTypes.Unlock;
}

internal class UnlockPlayerForPlayerAction : ChangePlayerStatusAction
{
    public override string GetCaption() => "Unlock";

    protected override string Permission => "Unlock player";

    protected override ChangePlayerStatusBean.ActionTypes ActionType => ChangePlayerStatusBean.ActionTypes.Unlock;
}
