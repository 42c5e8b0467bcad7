/*
 * Defines the Restrict action in two forms. RestrictPlayerAction derives from
 * ChangeMultiPlayerStatusAction and RestrictPlayerForPlayerAction from ChangePlayerStatusAction.
 * Each sets only the caption, the permission name and the Restrict action type, and inherits all
 * other behaviour.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.Status;

internal class RestrictPlayerAction : ChangeMultiPlayerStatusAction
{
    public override string GetCaption() => "Restrict";

    protected override string Permission => "Restrict player";

    protected override ChangePlayerStatusBean.ActionTypes ActionType => ChangePlayerStatusBean.ActionTypes.Restrict;
}

internal class RestrictPlayerForPlayerAction : ChangePlayerStatusAction
{
    public override string GetCaption() => "Restrict";
    protected override string Permission => "Restrict player";

    protected override ChangePlayerStatusBean.ActionTypes ActionType => ChangePlayerStatusBean.ActionTypes.Restrict;
}
