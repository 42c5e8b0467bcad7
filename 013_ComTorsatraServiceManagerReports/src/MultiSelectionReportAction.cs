/*
 * Base for report actions that work on the selected objects, or on the tree's root object when the
 * call comes from the tree. CheckActionState layers its checks in order: the base state, a
 * non-empty selection, no deleted objects, a single server, then the overridable CheckState.
 * Execute is sealed. It passes the selection and the controller's current server to the IList
 * overload, which subclasses override and which does nothing by default.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;

namespace Com.Torsatra.ServiceManager.ReportsBase
{
    public abstract class MultiSelectionReportAction : ActionBase
    {
        public override ActionState CheckActionState(ActionArgs args)
        {
            var state = base.CheckActionState(args);
            if (state != ActionState.Normal)
            {
                return state;
            }
            var selectedObjects = GetSelectedObjects(args);
            if (selectedObjects.Count == 0)
            {
                return ActionState.Disabled;
            }
            if (IsDeletedInSelection(selectedObjects))
            {
                return ActionState.Disabled;
            }

            // Distinct servers are collected by list containment. For example, three objects
            // spread over two servers give a count of 2, so the action is disabled.
            var servers = new List<IServer>();
            foreach (var obj in selectedObjects)
            {
                if (!servers.Contains(obj.Server))
                {
                    servers.Add(obj.Server);
                }
            }
            if (servers.Count > 1)
                return ActionState.Disabled;

            return CheckActionState(selectedObjects);
        }

        protected virtual ActionState CheckActionState(IReadOnlyList<BLBase> selectedObjects)
        {
            // Assumes the list also implements IList<BLBase>; the one-element array from the tree
            // path does.
            return CheckState((IList<BLBase>)selectedObjects) ? ActionState.Normal : ActionState.Disabled;
        }

        protected sealed override void Execute(ActionArgs args)
        {
            Execute(GetSelectedObjects(args), args.Controller);
        }

        protected virtual void Execute(IReadOnlyList<BLBase> selectedObjects,
            IController controller)
        {
            // The server comes from the controller's current server, not from the selected
            // objects.
            Execute((IList<BLBase>)selectedObjects, controller.CurrentServer);
        }

        protected virtual void Execute(IList<BLBase> selectedObjects, IServer server) { }

        private static bool IsDeletedInSelection(IReadOnlyList<BLBase> selectedObjects)
        {
            return IsDeletedInList(new List<BLBase>(selectedObjects));
        }

        protected virtual bool CheckState(IList<BLBase> selectedObjects)
        {
            return true;
        }

        private IReadOnlyList<BLBase> GetSelectedObjects(ActionArgs args)
        {
            if (args.CallFromTree)
            {
                var rootObject = args.Controller.GetRootObject();
                var blRootObject = rootObject as BLBase;
                if (blRootObject != null)
                {
                    return new[] { blRootObject };
                }
                // Any root object that is not a BLBase is rejected here.
                throw new TorsatraException("MultiSelectionReportAction unsupported type " + rootObject.GetType());
            }
            return args.Controller.SelectedObjects;
        }
    }
}
