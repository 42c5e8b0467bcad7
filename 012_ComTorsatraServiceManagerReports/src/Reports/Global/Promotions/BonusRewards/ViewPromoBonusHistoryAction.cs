/*
 * History action whose permission string is supplied by the caller. The controller overload of
 * Execute navigates the LinksManager to BONUS_HISTORY_LINK with the controller's current
 * selection.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusRewards
{
    internal class ViewPromoBonusHistoryAction : SingleSelectionAction
    {
        public ViewPromoBonusHistoryAction(string permission)
        {
            Permission = permission;
        }

        protected override string Permission { get; }

        public override string GetCaption() => "View history";

        /// <summary>
        /// Empty body; this overload does nothing.
        /// </summary>
        protected override void Execute(BLBase selectedObject)
        {
        }

        /// <summary>
        /// Navigates with controller.SelectedObjects, not selectedObject.
        /// </summary>
        protected override void Execute(BLBase selectedObject, IController controller)
        {
            controller.LinksManager.Goto(controller.SelectedObjects, "BONUS_HISTORY_LINK");
        }
    }
}
