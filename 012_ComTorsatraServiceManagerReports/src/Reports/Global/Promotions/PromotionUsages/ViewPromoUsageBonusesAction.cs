using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.PromotionUsages
{
    /// <summary>
    /// Opens the bonus rewards of the selected promotion usage. The permission comes from the
    /// caller, so one class serves several explorers.
    /// </summary>
    internal class ViewPromoUsageBonusesAction : SingleSelectionAction
    {
        public ViewPromoUsageBonusesAction(string permission)
        {
            Permission = permission;
        }

        protected override string Permission { get; }

        public override string GetCaption() => "View bonus rewards";

        protected override void Execute(BLBase selectedObject, IController controller)
        {
            controller.LinksManager.Goto(new[] { selectedObject }, "BONUS_REWARDS_LINK");
        }
    }
}
