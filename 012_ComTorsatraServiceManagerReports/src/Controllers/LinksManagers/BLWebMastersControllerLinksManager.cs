/*
 * Routes the webmaster explorer's four promotion links to promotion reports: promo code usage,
 * bonus rewards, bonus history and promo usage. Each handler takes the first selected row and
 * finds the target report node on that row's server. It then presets the node's filter from the
 * row and hands both to the controller, or returns if no node exists. Keys other than the four are
 * ignored, with no warning.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusRewards;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.PromotionUsages;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.WebmasterExplorer.PromotionalCodes;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Controllers.LinksManagers
{
   /// <summary>
   /// Summary description for BLWebMastersControllerLinksManager.
   /// </summary>
   internal class BLWebMastersControllerLinksManager : BLBaseControllerLinksManager
   {
      #region Constructor(s)

      public BLWebMastersControllerLinksManager(BLWebMastersController controller)
         : base(controller)
      {
      }

      #endregion

      #region BLBaseControllerLinksManager Members

      public override void Goto(IReadOnlyList<BLBase> objects, string linkKey)
      {
         switch (linkKey)
         {
            case "USAGE_NUMBER_LINK":
               GoToPromoCodesUsage(objects);
               break;
            case "BONUS_REWARDS_LINK":
               GoToBonusRewards(objects);
               break;
            case "BONUS_HISTORY_LINK":
               GoToBonusHistory(objects);
               break;
            case "PROMO_USAGE_LINK":
               GoToPromoUsage(objects);
               break;
         }
      }

      private void GoToPromoCodesUsage(IReadOnlyList<BLBase> objectsList)
      {
         // The selected promo code item's Name, not an id, becomes the usage filter's
         // PromotionName.
         var promoCodeItem = (BLPromoCodeListItem)objectsList.GetFirstElement();
         var reportNode = controller.GetNodeById(typeof(PromoUsageForAffiliateDescriptor), promoCodeItem.Server);

         if (reportNode == null)
            return;

         // Status values come from the shared server constants, so the filter's status list can
         // select them as items.
         BLPromoUsageStatuses statuses = Constants.PromoUsageStatuses;

         var filter = (BLPromotionsUsagesForAgentFilter)reportNode.Filter;
         filter.PromotionName = promoCodeItem.Name;
         // Successful and Pending are the two statuses selected for the usage report.
         filter.Statuses.SelectItems(statuses.Successful, statuses.Pending);

         controller.DoGoTo(reportNode, filter);
      }

      private void GoToBonusRewards(IReadOnlyList<BLBase> objectsList)
      {
         var promoUsage = objectsList.GetFirstElement<BLPromoUsage>();
         // Row handling is kept apart from the lookup, so the reward navigation itself needs only
         // a usage id and a server.
         this.GoToBonusRewards(promoUsage.UsageId, promoUsage.Server);
      }

      private void GoToBonusRewards(BLBaseGUID usageId, IServer server)
      {
         var reportNode = controller.GetNodeById(typeof(PromoBonusRewardsForWebmasterDescriptor), server);
         if (reportNode == null)
            return;

         var filter = (BLPromotionsBonusRewardsForWebmasterFilter)reportNode.Filter;
         // The usage id is set through the cast view of the filter. The node's Filter is then what
         // goes to DoGoTo.
         filter.SetUsageId(usageId);

         controller.DoGoTo(reportNode, reportNode.Filter);
      }

      private void GoToBonusHistory(IReadOnlyList<BLBase> objectsList)
      {
         var bonus = objectsList.GetFirstElement<BLPromoBonus>();

         // The bonus row's server decides which bonus history node is used; without one the method
         // returns.
         var reportNode = controller.GetNodeById(typeof(PromoBonusHistoryForWebmasterDescriptor), bonus.Server);
         if (reportNode == null)
                  return;

         var filter = (BLPromotionsBonusHistoryForWebmasterFilter)reportNode.Filter;
         // The bonus's own Guid identifies it in the history filter.
         filter.SetBonusId(bonus.Guid);

         controller.DoGoTo(reportNode, reportNode.Filter);
      }

      private void GoToPromoUsage(IReadOnlyList<BLBase> objectsList)
      {
         // Reads a BLPromoBonus row, like the bonus history link. It opens the same usage report
         // as USAGE_NUMBER_LINK, but narrows it by the bonus's PromoUsageGuid instead of a
         // promotion name.
         var bonus = objectsList.GetFirstElement<BLPromoBonus>();

         var reportNode = controller.GetNodeById(typeof(PromoUsageForAffiliateDescriptor), bonus.Server);
         if (reportNode == null)
            return;

         var filter = (BLPromotionsUsagesForAgentFilter)reportNode.Filter;
         filter.SetUsageId(bonus.PromoUsageGuid);

         controller.DoGoTo(reportNode, reportNode.Filter);
      }

      #endregion
   }
}
