/*
 * Shared base for actions that enable or disable a single selected jackpot, chosen by the enabled
 * flag. CheckActionState decides, in a fixed order of checks, whether the action is hidden,
 * disabled or allowed for the selection. Execute passes the jackpot, the flag and the contest
 * jackpot type to JackpotStatusActionLogic and calls it. Both methods read the jackpot constants
 * from the per-server session cache.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo
{
    internal abstract class BaseEnableDisableJackpotAction : SingleSelectionAction
    {
        private readonly bool enabled;

        /// <param name="enabled">true if action enables the jackpot, false otherwice</param>
        protected BaseEnableDisableJackpotAction(bool enabled)
        {
            this.enabled = enabled;
        }

        protected override ActionState CheckActionState(BLBase selectedObject)
        {
            var res = base.CheckActionState(selectedObject);
            if (res != ActionState.Allowed)
                return res;

            // Any selected object that is not a BLJackpotInfo throws InvalidCastException here.
            var jackpot = (BLJackpotInfo)selectedObject;

            var jackpotType = jackpot.JackpotType.Selected;

            var server = jackpot.Server;
            var constants = GetConstants(server);
            var blJackpotType = constants.JackpotType;

            // Windfall, casino and bounty jackpots hide the action whatever the permissions or
            // status.
            if (Equals(blJackpotType.WindfallJackpot, jackpotType)
                || Equals(blJackpotType.CasinoJackpot, jackpotType)
                || Equals(blJackpotType.BountyJackpot, jackpotType))
                return ActionState.Hidden;

            // Contest jackpots show the action as disabled. This check comes before the permission
            // check, so it applies even to users without the permission.
            if (Equals(blJackpotType.ContestJackpot, jackpotType))
                return ActionState.Disabled;

            // The needed permission follows the flag: "Enable jackpot" when enabling, "Disable
            // jackpot" when disabling. Lacking it hides the action.
            if ((enabled && !PermissionsUtils.Check("Enable jackpot", server))
                || (!enabled && !PermissionsUtils.Check("Disable jackpot", server)))
                return ActionState.Hidden;

            // Only the Active status counts as enabled. Example: the enable action on an Active
            // jackpot is Disabled, while on any other status it is Allowed. The disable action is
            // the reverse.
            var isJackpotEnabled = Equals(constants.JackpotStatus.Active, jackpot.Status.Selected);
            return (enabled && !isJackpotEnabled) || (!enabled && isJackpotEnabled)
                ? ActionState.Allowed
                : ActionState.Disabled;
        }

        private static BLConstants GetConstants(IServer server) =>
            SessionDataCache.Instance[server].Constants;

        /// <summary>
        /// Execute repeats none of the checks above and casts the selection the same way.
        /// </summary>
        protected override void Execute(BLBase selectedObject)
        {
            var jackpot = (BLJackpotInfo)selectedObject;
            var jackpotstatusActionLogic = new JackpotStatusActionLogic(
                jackpot,
                enabled,
                GetConstants(jackpot.Server).JackpotType.ContestJackpot);
            jackpotstatusActionLogic.Call();
        }
    }
}
