using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.General;

namespace Com.Torsatra.ServiceManager.ReportsBase
{
    /// <summary>
    /// Action designed to execute when any object selected in a tree
    /// </summary>
    public abstract class SingleSelectionAction : ActionBase
    {

        /// <summary>
        /// Constructor
        /// </summary>
        protected SingleSelectionAction()
        { }

        /// <summary>
        /// Action state detecting algorithm on the basis of class state and transmitted permissions.
        /// </summary>
        /// <param name="args">Settings for action</param>
        /// <returns>Action state (normal, disabled, invisible)</returns>
        public override ActionState CheckActionState(ActionArgs args)
        {
            ActionState result = base.CheckActionState(args);
            // Base restrictions take precedence over selection checks.
            if (result!=ActionState.Normal)
                return result;
            BLBase selectedObject = GetSelectedObject(args);
            // No usable selection hides the action rather than disabling it.
            if (selectedObject == null)
                return ActionState.Invisible;
            // Objects whose state is unknown cannot be acted on yet.
            if (selectedObject.StatusState == ObjectStatus.StateUnknown)
                return ActionState.Disabled;

            return CheckActionState(selectedObject);
        }

        protected virtual ActionState CheckActionState(BLBase selectedObject)
        {
            if (!CheckState(selectedObject))
                return ActionState.Disabled;

            return ActionState.Normal;
        }

        /// <summary>
        /// Method is called to perform the action
        /// </summary>
        /// <param name="args">settings for the action</param>
        protected override void Execute(ActionArgs args)
        {
            // Acting counts as activity, so the server session timeout is reset first.
            ServerSessionUpdater.Instance.ResetSessionTimeout(args.Controller.CurrentServer);
            Execute(GetSelectedObject(args), args.Controller);
        }

        protected virtual void Execute(BLBase selectedObject) { }

        protected virtual void Execute(BLBase selectedObject, IController controller)
        {
            Execute(selectedObject);
        }

        private BLBase GetSelectedObject(ActionArgs args)
        {
            if (args.CallFromTree)
            {
                // From the tree the root object is used; it must be a BLBase, and a null root
                // throws on GetType.
                object selected = args.Controller.GetRootObject();
                if (!(selected is BLBase))
                    throw new TorsatraException("SingleSelectionAction unsupported type " + selected.GetType());
                return (BLBase)selected;
            }

            // Outside the tree only a selection of exactly one object qualifies.
            if (args.Controller.SelectedObjects.Count == 1)
                return args.Controller.SelectedObjects[0];

            return null;
        }


        /// <summary>
        /// Method implements the main algorithm of action state detection
        /// </summary>
        /// <param name="selectedObject">selected object</param>
        /// <returns>enabled (normal) or disabled state of the action for selected object</returns>
        protected virtual bool CheckState(BLBase selectedObject)
        {
            return true;
        }
    }
}
