/*
 * Opens the unseal dialog for a promo bonus in Waiting status. CheckState enables the action only
 * for Waiting. Execute builds a WaitingRandomBonusService for the object's server and shows an
 * UnsealRandomPrizeWindow whose view model gets the bonus Guid and that service.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusRewards.Unseal.View;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusRewards.Unseal
{
    internal class UnsealRandomPrizeAction : SingleSelectionAction
    {
        public override string GetCaption() => "Unseal random prize";
        protected override string Permission => "Unseal random prize";

        protected override bool CheckState(BLBase selectedObject)
        {
            // A direct cast, so a selected object that is not a BLPromoBonus throws
            // InvalidCastException.
            var promoBonus = (BLPromoBonus)selectedObject;

            BLPromoBonusStatuses promoBonusStatuses = SessionDataCache.Instance[promoBonus.Server].Constants.PromoBonusStatuses;
            return promoBonus.StatusId.Equals(promoBonusStatuses.Waiting);
        }

        protected override void Execute(BLBase selectedObject)
        {
            var waitingRandomBonusService = new WaitingRandomBonusService(selectedObject.Server);
            var window = new UnsealRandomPrizeWindow(new UnsealRandomPrizeViewModel(selectedObject.Guid, waitingRandomBonusService));
            window.Show();
        }
    }
}
