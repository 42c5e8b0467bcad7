/*
 * Single-selection action that forwards to OpenPokerTableGroupAction. It looks that action up in
 * ActionManager and calls it with the same arguments only when its state for those arguments is
 * Enabled.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.TransportLayer;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups
{
    internal class OpenPokerAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Open poker table group";
        }

        /// <summary>
        /// Reports the same view and edit permission names that OpenPokerTableGroupAction is
        /// constructed with.
        /// </summary>
        public override PermissionsInfo GetPermissions()
        {
            return new PermissionsInfo("View poker table group", "Edit poker table group");
        }

        protected override void Execute(ActionArgs args)
        {
            var type = typeof(OpenPokerTableGroupAction);
            var action = ActionManager.Instance.GetAction(type);

            var actionState = action.CheckActionState(args);
            // Any state other than Enabled means nothing happens and no error is raised.
            if (actionState == ActionState.Enabled)
            {
                action.Call(args);
            }
        }

        /// <summary>
        /// Does nothing; the work is done in the ActionArgs overload above.
        /// </summary>
        protected override void Execute(BLBase selectedObject)
        {
        }
    }
}
