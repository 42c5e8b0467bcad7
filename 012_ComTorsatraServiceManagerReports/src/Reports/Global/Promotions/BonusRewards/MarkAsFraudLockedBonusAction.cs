/*
 * Lets a user mark selected promo bonuses as fraud. Only bonuses that are not already Fraud or
 * Failed, and whose player is enabled according to UserHelper, pass Check. The confirmation text
 * reflects the remaining count. Execute sends their ids with the server's Fraud status through
 * ChangeLockedBonusStatusActionLogic, with an amount of zero. Status constants come from the
 * per-server SessionDataCache.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusRewards
{
    internal class MarkAsFraudLockedBonusAction : SimpleReportAction<BLPromoBonus>
    {
        public override string GetCaption() => "Mark as fraud";

        protected override string Permission => "Mark bonus as fraud (Server Explorer)";

        protected override IReadOnlyList<BLPromoBonus> GetExecutableObjects(IEnumerable<BLPromoBonus> objects, IServer server)
        {
            return objects.Where(Check).ToList();
        }

        protected override string GetSingleMessage(BLPromoBonus singleObject) => "Do you want to mark selected bonus as fraud?";

        protected override string GetMultiMessage(IReadOnlyList<BLPromoBonus> objects) => $"Do you want to mark <b>{objects.Count}</b> selected bonuses as fraud?";

        protected override Task Execute(IReadOnlyList<BLPromoBonus> objects, IServer server)
        {
            // All bonuses that passed filtering receive the same Fraud status id, taken from the
            // server the action runs on.
            return new ChangeLockedBonusStatusActionLogic(
                    objects.GetIdList(), 
                    GetPromoBonusStatuses(server).Fraud,
                    server)
                .Call();
        }

        private static BLPromoBonusStatuses GetPromoBonusStatuses(IServer server)
        {
            return SessionDataCache.Instance[server].Constants.PromoBonusStatuses;
        }

        /// <summary>
        /// Both conditions must hold. For example, an Active bonus of an enabled player passes,
        /// while an Active bonus of a disabled player or any Failed bonus does not.
        /// </summary>
        private bool Check(BLPromoBonus promoBonus)
        {
            var promoBonusStatuses = GetPromoBonusStatuses(promoBonus.Server);
            BLBaseGUID statusId = promoBonus.StatusId;
            return !statusId.Equals(promoBonusStatuses.Fraud)
                   && !statusId.Equals(promoBonusStatuses.Failed)
                   && UserHelper.IsPlayerEnabled(promoBonus.Player);
        }
    }
}
