/*
 * Multi-selection action that opens the release dialog. CheckState enables it when at least one
 * selected bonus is Active or Queued and belongs to an enabled player. Execute casts the whole
 * selection to BLPromoBonus and passes it to ReleaseBonusActionLogic. Cast throws
 * InvalidCastException if any selected object is not a BLPromoBonus.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusRewards.ReleaseBonus;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusRewards
{
    internal class ReleaseLockedBonusAction : MultiSelectionReportAction
    {
        public override string GetCaption() => "Release bonus";

        protected override string Permission => "Release bonus (Server Explorer)";

        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            // Every selected bonus is passed on, including any that fail Check.
            var promoBonuses = selectedObjects.Cast<BLPromoBonus>().ToList();
            new ReleaseBonusActionLogic(server).ReleaseBonus(promoBonuses);
        }

        protected override bool CheckState(IList<BLBase> selectedObjects)
        {
            // Any makes a single eligible bonus enough to enable the action for the whole
            // selection.
            return selectedObjects.Cast<BLPromoBonus>().Where(Check).Any();
        }

        /// <summary>
        /// Unlike cancel, a Waiting bonus is not releasable here; only Active or Queued qualify.
        /// </summary>
        private bool Check(BLPromoBonus bonus) 
        {
            var promoBonusStatuses = SessionDataCache.Instance[bonus.Server].Constants.PromoBonusStatuses;
            BLBaseGUID statusId = bonus.StatusId;
            return (statusId.Equals(promoBonusStatuses.Active)
                    || statusId.Equals(promoBonusStatuses.Queued))
                   && UserHelper.IsPlayerEnabled(bonus.Player);
        }
    }
}
