/*
 * Defines the Lock action in two forms. LockPlayerAction derives from
 * ChangeMultiPlayerStatusAction and LockPlayerForPlayerAction from ChangePlayerStatusAction. Each
 * sets only the caption, the permission name and the Lock action type, and inherits all other
 * behaviour.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.Status;

internal class LockPlayerAction : ChangeMultiPlayerStatusAction
{
    public override string GetCaption() => "Lock";

    protected override string Permission => "Lock player";

    protected override ChangePlayerStatusBean.ActionTypes ActionType => ChangePlayerStatusBean.ActionTypes.Lock;
}

internal class LockPlayerForPlayerAction : ChangePlayerStatusAction
{
    public override string GetCaption() => "Lock";

    protected override string Permission => "Lock player";

    protected override ChangePlayerStatusBean.ActionTypes ActionType => ChangePlayerStatusBean.ActionTypes.Lock;
}
