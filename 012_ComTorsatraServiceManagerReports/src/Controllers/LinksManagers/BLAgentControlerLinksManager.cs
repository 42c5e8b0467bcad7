using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.AgentExplorer;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.AgentExplorer.PaymentHistory;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.AgentExplorer.PrepaidCards;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.AgentExplorer.PromotionalCodes;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsSeries;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusRewards;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.PromotionUsages;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.AgentsPayments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Creditbacks;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PaymentMeans;
using Com.Torsatra.ServiceManager.ReportsBase.Nodes;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Utils;


namespace Com.Torsatra.ServiceManager.Reports.Controllers.LinksManagers
{
    /// <summary>
    /// External links manager of the controller of Agents.
    /// </summary>
    internal class BLAgentControlerLinksManager : BLBaseControllerLinksManager
    {
        #region Constants

        /// <summary>
        /// Link key of the revenue summary link, exposed so that callers can name it without
        /// repeating the string literal; every other key in Goto is matched by its inline literal.
        /// </summary>
        public const string REVENUE_SUMMARY_LINK = "REVENUE_SUMMARY_LINK";

        #endregion

        #region Constructors

        public BLAgentControlerLinksManager(BLAgentControler controler) : base(controler) { }

        #endregion

        #region Base overrides

        /// <inheritdoc/>
        public override void Goto(IReadOnlyList<BizLogic.BLBase> objects, string linkKey)
        {
            // Keys that match no case fall through and do nothing, so a misspelled link key gives
            // no navigation and no error.
            switch (linkKey)
            {
                /* Prepaid cards in series */
                case "CARDS_IN_SERIES_LINK":
                {
                    GoToAllPrepaidCardsList(objects);
                    break;
                }
                case "ACTIVE_CARDS_LINK":
                {
                    GoToActivePrepaidCardsList(objects);
                    break;
                }
                case "INACTIVE_CARDS_LINK":
                {
                    GoToInactivePrepaidCardsList(objects);
                    break;
                }
                case "CANCELED_CARDS_LINK":
                {
                    GoToCanceledPrepaidCardsList(objects);
                    break;
                }
                case "UTILIZED_CARDS_IN_SERIES_LINK":
                {
                    GoToUtilizedPrepaidCardsList(objects);
                    break;
                }
                /* Promo codes usage */
                case "USAGE_NUMBER_LINK":
                {
                    GoToPromoCodesUsage(objects);
                    break;
                }

                /* Bonus rewards */
                case "BONUS_REWARDS_LINK":
                {
                    GoToBonusRewards(objects);
                    break;
                }

                /* Bonus history */
                case "BONUS_HISTORY_LINK":
                {
                    GoToBonusHistory(objects);
                    break;
                }

                /* Promo usage */
                case "PROMO_USAGE_LINK":
                {
                    GoToPromoUsage(objects);
                    break;
                }

                /* Payment means */
                case "DEPOSIT_FROM_PAYMENT_MEANS_LINK":
                {
                    GoToDepositsFromPaymentMeans(objects);
                    break;
                }
                case "WITHDRAWALS_FROM_PAYMENT_MEANS_LINK":
                {
                    GoToWithdrawalsFromPaymentMeans(objects);
                    break;
                }

                /* Sales summary node */
                case REVENUE_SUMMARY_LINK:
                {
                    GoToRevenueSummary(objects);
                    break;
                }
            }
        }

        #endregion

        #region Auxilliary functions

        /// <summary>
        /// Performs a link to the revenue summary node.
        /// </summary>
        /// <param name="objects"> The list of objects that were selected. </param>
        private void GoToRevenueSummary(IReadOnlyList<BLBase> objects)
        {
            // The cast assumes the selection holds agent payment rows; any other first element
            // makes it throw an invalid cast exception.
            var agent = (BLAgentPaymentForAgent)objects.GetFirstElement();

            // The target node is looked up on the same server as the selected row, so the link
            // never crosses servers.
            BLReportNode agentExplorerDailyRevenuReport =
                controller.GetNodeById(typeof(AgentRevenueSummaryDescriptor), agent.Server);

            // A null node means that report is not registered for that server, and the link is
            // then silently ignored.
            if (!(agentExplorerDailyRevenuReport is null))
            {
                // The filter set here is the node's own filter instance, so the new range stays on
                // that node after the jump.
                var filter = (BLRepPeriodWithTimeFilter)agentExplorerDailyRevenuReport.Filter;

                // The range runs from the row's StartDate to its Date, so the summary covers
                // exactly the period the selected row aggregates.
                filter.ReportPeriodWithTime.SetRange(agent.StartDate, agent.Date);

                controller.DoGoTo(agentExplorerDailyRevenuReport, filter);
            }
        }

        /// <summary>
        /// Performs a link to the list of prepaid cards of the series of the specified list of objects.
        /// </summary>
        /// <param name="objectsList"> The list of objects, which contain prepaid card series. </param>
        /// <param name="cardsStatuses"> The statuses of prepaid cards which will be displayed on the resulting report. </param>
        private void GoToPrepaidCardsList(IReadOnlyList<BizLogic.BLBase> objectsList,
            IReadOnlyList<BizLogic.BLBaseGUID> cardsStatuses)
        {
            // Only the first selected series is used; any further selected rows are ignored.
            var cardSeries = (BLPrepaidCardsSeries)objectsList.GetFirstElement();

            BLReportNode DistanceCardBatchesRN =
                controller.GetNodeById(typeof(PrepaidCardForAgentDescriptor), cardSeries.Server);

            if (!(DistanceCardBatchesRN is null))
            {
                var distanceCardFilter = (BLPrepaidCardFilter)DistanceCardBatchesRN.Filter;

                // The series number and the statuses are always overwritten, so neither carries
                // over from an earlier link.
                distanceCardFilter.SeriesNumber = cardSeries.CardSeries;
                // Null means no status restriction, so every status is selected.
                if (cardsStatuses is null)
                {
                    distanceCardFilter.Status.SelectAll(true);
                }
                else
                {
                    distanceCardFilter.Status.SelectItems(cardsStatuses);
                }

                controller.DoGoTo(DistanceCardBatchesRN, distanceCardFilter);
            }
        }

        /// <summary>
        /// Performs a link to the list of prepaid cards of the series, by all card statuses.
        /// </summary>
        /// <param name="objectsList"> The list of objects, which contain prepaid card series. </param>
        private void GoToAllPrepaidCardsList(IReadOnlyList<BizLogic.BLBase> objectsList)
        {
            GoToPrepaidCardsList(objectsList, null);
        }

        /// <summary>
        /// Performs a link to the list of active prepaid cards of the series.
        /// </summary>
        /// <param name="objectsList"> The list of objects, which contain prepaid card series. </param>
        private void GoToActivePrepaidCardsList(IReadOnlyList<BizLogic.BLBase> objectsList)
        {
            // Each wrapper only fixes the status set; the series comes from the selected row in
            // every case.
            GoToPrepaidCardsList(objectsList, new[] {Constants.PrepaidCardStatuses.Active});
        }

        /// <summary>
        /// Performs a link to the list of inactive prepaid cards of the series.
        /// </summary>
        /// <param name="objectsList"> The list of objects, which contain prepaid card series. </param>
        private void GoToInactivePrepaidCardsList(IReadOnlyList<BizLogic.BLBase> objectsList)
        {
            GoToPrepaidCardsList(objectsList, new[] {Constants.PrepaidCardStatuses.Inactive});
        }

        /// <summary>
        /// Performs a link to the list of canceled prepaid cards of the series.
        /// </summary>
        /// <param name="objectsList"> The list of objects, which contain prepaid card series. </param>
        private void GoToCanceledPrepaidCardsList(IReadOnlyList<BizLogic.BLBase> objectsList)
        {
            // Expired cards are counted together with canceled ones under this link.
            GoToPrepaidCardsList(objectsList,
                new[] {Constants.PrepaidCardStatuses.Canceled, Constants.PrepaidCardStatuses.Expired});
        }

        /// <summary>
        /// Performs a link to the list of utilized prepaid cards of the series.
        /// </summary>
        /// <param name="objectsList"> The list of objects, which contain prepaid card series. </param>
        private void GoToUtilizedPrepaidCardsList(IReadOnlyList<BizLogic.BLBase> objectsList)
        {
            // Utilized covers both utilized statuses, so both are selected together.
            GoToPrepaidCardsList(objectsList,
                new[] {Constants.PrepaidCardStatuses.Utilized, Constants.PrepaidCardStatuses.UtilizedCurrent});
        }

        /// <summary>
        /// Link to promotions codes usage reports.
        /// </summary>
        /// <param name="objectsList"> Source data </param>
        private void GoToPromoCodesUsage(IReadOnlyList<BizLogic.BLBase> objectsList)
        {
            // The server is read with First, which throws on an empty selection, before the cast
            // below.
            IServer server = objectsList.First().Server;

            var promoCode = (BLPromoCodeListItem)objectsList.GetFirstElement<BLBase>();
            BLReportNode promotionsUsagesForAgentRN =
                controller.GetNodeById(typeof(PromoUsageForAgentDescriptor), promoCode.Server);

            if (promotionsUsagesForAgentRN is null)
            {
                return;
            }

            // Usage statuses come from the per-server session cache, because status objects are
            // looked up for that server.
            BLPromoUsageStatuses promoUsageStatuses = SessionDataCache.Instance[server].Constants.PromoUsageStatuses;

            var filter = (BLPromotionsUsagesForAgentFilter)promotionsUsagesForAgentRN.Filter;
            // Matching is by promotion name, not by id.
            filter.PromotionName = promoCode.Name;
            // Only successful and pending usages are selected, so other usages of the code are
            // left out of the jump.
            filter.Statuses.SelectItems(promoUsageStatuses.Successful, promoUsageStatuses.Pending);

            controller.DoGoTo(promotionsUsagesForAgentRN, filter);
        }

        /// <summary>
        /// Link to promotion rewards list node.
        /// </summary>
        /// <param name="objectsList"> The list of promotion usages. </param>
        private void GoToBonusRewards(IReadOnlyList<BizLogic.BLBase> objectsList)
        {
            // The generic GetFirstElement takes the first selected item as a promotion usage.
            var promoUsage = CollectionUtils.GetFirstElement<BLPromoUsage>(objectsList);

            GoToBonusRewards(promoUsage.UsageId, promoUsage.Server);
        }

        /// <summary>
        /// Link to promotion rewards list node.
        /// </summary>
        /// <param name="usageId"> Promotion usage Id </param>
        /// <param name="server"> Server </param>
        private void GoToBonusRewards(BLBaseGUID usageId, IServer server)
        {
            BLReportNode bonusRewardsForPlayerRN =
                controller.GetNodeById(typeof(PromoBonusRewardsForAgentDescriptor), server);

            if (bonusRewardsForPlayerRN is null)
            {
                return;
            }

            ((BLPromotionsBonusRewardsForAgentFilter)bonusRewardsForPlayerRN.Filter).SetUsageId(usageId);

            controller.DoGoTo(bonusRewardsForPlayerRN, bonusRewardsForPlayerRN.Filter);
        }

        /// <summary>
        /// Link to bonus history report.
        /// </summary>
        /// <param name="objectsList"> The list of promotion bonuses. </param>
        private void GoToBonusHistory(IReadOnlyList<BizLogic.BLBase> objectsList)
        {
            var promoBonus = CollectionUtils.GetFirstElement<BLPromoBonus>(objectsList);

            BLReportNode bonusHistoryForPlayerRN =
                controller.GetNodeById(typeof(PromoBonusHistoryForAgentDescriptor), promoBonus.Server);

            if (bonusHistoryForPlayerRN is null)
            {
                return;
            }

            ((BLPromotionsBonusHistoryForAgentFilter)bonusHistoryForPlayerRN.Filter).SetBonusId(promoBonus.Guid);

            controller.DoGoTo(bonusHistoryForPlayerRN, bonusHistoryForPlayerRN.Filter);
        }

        /// <summary>
        /// Link to promotion usage report.
        /// </summary>
        /// <param name="objectsList"> The list of promotion bonuses. </param>
        private void GoToPromoUsage(IReadOnlyList<BizLogic.BLBase> objectsList)
        {
            var promoBonus = CollectionUtils.GetFirstElement<BLPromoBonus>(objectsList);

            BLReportNode promotionsUsagesForAgentRN =
                controller.GetNodeById(typeof(PromoUsageForAgentDescriptor), promoBonus.Server);

            if (promotionsUsagesForAgentRN is null)
            {
                return;
            }

            ((BLPromotionsUsagesForAgentFilter)promotionsUsagesForAgentRN.Filter).SetUsageId(promoBonus.PromoUsageGuid);

            controller.DoGoTo(promotionsUsagesForAgentRN, promotionsUsagesForAgentRN.Filter);
        }

        /// <summary>
        /// Link to agent payments report
        /// </summary>
        /// <param name="objectsList"> The list of payment means. </param>
        private void GoToDepositsFromPaymentMeans(IReadOnlyList<BizLogic.BLBase> objectsList)
        {
            var paymentMeans = CollectionUtils.GetFirstElement<BLPlayerPaymentMeansListItem>(objectsList);

            BLReportNode agentPaymentsRN = controller.GetNodeById(typeof(AgentDepositDescriptor), paymentMeans.Server);

            if (agentPaymentsRN is null)
            {
                return;
            }

            // The filter is passed on unchanged: nothing from the selected payment means row goes
            // into it, and the row only decides the server.
            var filter = (BLCashOperationListFilter)agentPaymentsRN.Filter;

            controller.DoGoTo(agentPaymentsRN, filter);
        }

        /// <summary>
        /// Link to agent creditbacks report
        /// </summary>
        /// <param name="objectsList"> The list of payment means. </param>
        private void GoToWithdrawalsFromPaymentMeans(IReadOnlyList<BizLogic.BLBase> objectsList)
        {
            var paymentMeans = CollectionUtils.GetFirstElement<BLPlayerPaymentMeansListItem>(objectsList);

            BLReportNode agentCreditbacksRN =
                controller.GetNodeById(typeof(AgentCreditbackDescriptor), paymentMeans.Server);

            if (agentCreditbacksRN is null)
            {
                return;
            }

            // As with deposits, the filter is used as it stands, with no value taken from the
            // selected row.
            var filter = (BLAgentCreditbackFilter)agentCreditbacksRN.Filter;

            controller.DoGoTo(agentCreditbacksRN, filter);
        }

        #endregion
    }
}
