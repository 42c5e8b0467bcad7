/*
 * Implements the "open card" action, which opens each selected object through the controller. It
 * is disabled for an empty or deleted selection or when the current report context forbids opening
 * cards.
 */
using System.Collections.Generic;
using System.Windows;

namespace Com.Torsatra.ServiceManager.ReportsBase
{
    public class OpenObjectAction : SpecialAction
    {
        public override string GetCaption()
        {
            return Properties.Resources.OPEN_CARD;
        }

        public override ActionState CheckActionState(ActionArgs args)
        {
            IController controller = args.Controller;

            // Check context
            IReportContext context = controller.CurrentReportContext;
            // With no report context there is no restriction.
            if (context != null && !context.IsOpenCardAllowed)
                return ActionState.Disabled;

            IReadOnlyList<BizLogic.BLBase> list = controller.SelectedObjects;
            return (list.Count != 0 && !IsDeletedInList(list)) ? ActionState.Normal : ActionState.Disabled;
        }
        
        /// <summary>
        /// Opens objects one by one in selection order; empty or deleted selections are ignored.
        /// </summary>
        public static void Execute(IReadOnlyList<BizLogic.BLBase> objects, ActionArgs args)
        {
            if (objects.Count == 0)
                return;
            if (IsDeletedInList(objects))
                return;

            foreach (BizLogic.BLBase obj in objects)
                args.Controller.OpenObject(obj, true);
        }

        protected override void Execute(ActionArgs args)
        {
            Execute(args.Controller.SelectedObjects, args);
        }
    }
}
