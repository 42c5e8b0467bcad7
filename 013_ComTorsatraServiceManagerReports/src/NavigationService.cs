/*
 * Carries out navigation requests for one controller. Open, explorer and link calls go to
 * OpenObjectAction, the action manager's explorer action and the controller's links manager.
 * CallDefaultAction prefers the current report node's default action and falls back to opening
 * cards.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase.Nodes;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.ReportsBase
{
    public class NavigationService : INavigationService
    {
        private readonly IController controller;

        public NavigationService(IController controller)
        {
            this.controller = controller;
        }

        public bool IsRootObject(ILinkValue value)
        {
            return controller.IsRootObject(value);
        }

        public void CallDefaultAction(IReadOnlyList<BLBase> objects)
        {
            // An empty selection, or one holding any deleted object, does nothing.
            if (objects.Count == 0)
            {
                return;
            }
            if (ActionBase.IsDeletedInList(objects))
            {
                return;
            }
            // The cast throws InvalidCastException when the current node is not a BLReportNode.
            var action = ((BLReportNode)controller.CurrentNode).DefaultAction;
            var args = new ActionArgs(controller, false);
            if (action != null && action.CheckActionState(args) == ActionState.Normal)
            {
                // A SpecialAction skips the permission check; any other action needs its
                // permissions on the current server. If the action is missing, not Normal or not
                // permitted, cards are opened only when the report context allows it.
                if (action is SpecialAction ||
                    PermissionsUtils.Check(action.GetPermissions(), controller.CurrentServer))
                {
                    action.Call(args);
                    return;
                }
            }
            if (controller.CurrentReportContext.IsOpenCardAllowed)
            {
                OpenObjects(objects);
            }
        }

        public void OpenObjects(IReadOnlyList<BLBase> objects)
        {
            OpenObjectAction.Execute(objects, new ActionArgs(controller, false));
        }

        public void OpenExplorer(IReadOnlyList<BLBase> objects, PropertyDescriptor pdc)
        {
            ActionManager.Instance.OpenExplorerAction.Open(objects, pdc, controller);
        }

        public void OpenLink(IReadOnlyList<BLBase> objects, string linkKey)
        {
            controller.LinksManager.Goto(objects, linkKey);
        }
    }
}
