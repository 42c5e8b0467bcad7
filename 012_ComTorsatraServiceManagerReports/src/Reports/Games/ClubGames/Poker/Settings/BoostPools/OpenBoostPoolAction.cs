/*
 * Opens a boost pool by forwarding the action arguments to the registered
 * OpenPokerPoolSettingsAction. It does so only when that action reports itself enabled for the
 * same arguments, and does nothing otherwise. It requires two table group permissions instead of a
 * single Permission name.
 */
using System;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.BoostPools;

internal class OpenBoostPoolAction : SingleSelectionAction
{
    public override string GetCaption()
    {
        return "Open boost pool";
    }

    public override PermissionsInfo GetPermissions()
    {
        return new PermissionsInfo(new[]
        {
            "View poker table group",
            "Edit poker table group"
        });
    }

    protected override void Execute(ActionArgs args)
    {
        var openAction = typeof(OpenPokerPoolSettingsAction);
        var action = ActionManager.Instance.GetAction(openAction);
        if (action.CheckActionState(args) == ActionState.Enabled)
        {
            action.Call(args);
        }
    }

    /// <summary>
    /// Execution goes through the ActionArgs overload, and this object-based overload throws
    /// NotSupportedException.
    /// </summary>
    protected override void Execute(BLBase selectedObject)
    {
        throw new NotSupportedException();
    }
}
