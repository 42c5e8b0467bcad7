/*
 * Lets a user cancel locked promo bonuses whose status is Active, Queued or Waiting.
 * GetExecutableObjects keeps only the bonuses that pass Check. The confirmation text depends on
 * how many bonuses remain. Execute sends their ids, together with the server's Canceled status
 * constant, through ChangeLockedBonusStatusActionLogic. Status constants are read from the
 * per-server SessionDataCache, both for filtering and for the target status.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.ReportsBase;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusRewards
{
    internal class CancelLockedBonusAction : SimpleReportAction<BLPromoBonus>
    {
        public override string GetCaption() => "Cancel bonus";

        protected override string Permission => "Cancel bonus (Server Explorer)";

        /// <summary>
        /// Check looks up statuses through each bonus's own Server, not through the server
        /// argument.
        /// </summary>
        protected override IReadOnlyList<BLPromoBonus> GetExecutableObjects(IEnumerable<BLPromoBonus> objects, IServer server)
        {
            return objects.Where(Check).ToList();
        }

        protected override string GetSingleMessage(BLPromoBonus singleObject) => "Do you want to cancel selected bonus?";

        protected override string GetMultiMessage(IReadOnlyList<BLPromoBonus> objects) => $"Do you want to cancel <b>{objects.Count}</b> selected bonuses?";

        protected override Task Execute(IReadOnlyList<BLPromoBonus> objects, IServer server)
        {
            // The Canceled id comes from the server the action runs on, so all selected bonuses
            // are moved to that one status.
            return new ChangeLockedBonusStatusActionLogic(
                    objects.GetIdList(),
                    GetPromoBonusStatuses(server).Canceled,
                    server)
                .Call();
        }

        private static BLPromoBonusStatuses GetPromoBonusStatuses(IServer server)
        {
            return SessionDataCache.Instance[server].Constants.PromoBonusStatuses;
        }

        /// <summary>
        /// Returns true only for Active, Queued or Waiting; for example, a Released or Fraud bonus
        /// is left out of the cancel.
        /// </summary>
        private bool Check(BLPromoBonus promoBonus)
        {
            var promoBonusStatuses = GetPromoBonusStatuses(promoBonus.Server);
            BLBaseGUID statusId = promoBonus.StatusId;
            return statusId.Equals(promoBonusStatuses.Active)
                   || statusId.Equals(promoBonusStatuses.Queued)
                   || statusId.Equals(promoBonusStatuses.Waiting);
        }
    }
}
