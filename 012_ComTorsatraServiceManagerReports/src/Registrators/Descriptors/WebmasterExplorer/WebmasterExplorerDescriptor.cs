/*
 * Defines the Affiliate Explorer, short name AffE: its root report, the report tree beneath it,
 * and the explorer-wide action list. The root, WebmasterSummaryInfoByIdDescriptor, is kept out of
 * ReportTree. ReportTree lists the other descriptors in this folder plus PromotionalCodesFolder.
 * Every property is expression-bodied, so each read builds new descriptor and action instances.
 */
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.WebmasterExplorer.PromotionalCodes;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Authorization;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Cashier.AffiliatePayments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Cashier.AffiliateRevenueAdjustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Cashier.PromotionalCodes;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Referring.AffiliateCampaigns;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Referring.ReferredAffiliates;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Referring.ReferredPlayers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.WebmasterExplorer
{
    public class WebmasterExplorerDescriptor: ExplorerDescriptor
    {
        public override string Id => "WebmasterExplorer";
        public override string Name => "Affiliate Explorer";
        public override ReportDescriptor RootReport => new WebmasterSummaryInfoByIdDescriptor();
        public override string ShortName => "AffE";

        /// <summary>
        /// There are ten entries. The adjustments, chargebacks, campaigns and percents reports sit
        /// between payment history and email settings. PromotionalCodesFolder adds three more
        /// reports as a single node.
        /// </summary>
        public override ICollection<ITreeConfigReportItem> ReportTree =>
            new ITreeConfigReportItem[]
            {
                new WebmasterPersonalDescriptor(),
                new WebmasterPlayersDescriptor(),
                new WebmasterWebmastersDescriptor(),
                new WebmasterPaymentHistoryDescriptor(),
                new AccAffAdjustmentForAffiliateDescriptor(),
                new ChargebackDescriptor(),
                new CampaignDescriptor(),
                new AffPercentsDescriptor(),
                new WebmasterMailSettingsDescriptor(),
                new PromotionalCodesFolder()
            };

        /// <summary>
        /// Declared as IReadOnlyList, while the report descriptors here expose IList for their
        /// ActionTree. ActionSeparator entries split the list into groups: lock, unlock and alias;
        /// payment; revenue adjustment; manual referring of players and affiliates; campaign
        /// creation; promo code creation; password reset; and authorization via the affiliate. The
        /// RevenueAdjustmentAction permission text is not the text used in
        /// AccAffAdjustmentForAffiliateDescriptor.
        /// </summary>
        public override IReadOnlyList<ITreeConfigActionItem> ActionTree =>
            new ITreeConfigActionItem[]
            {
                new LockWebmasterAffiliateAction(),
                new UnlockWebmasterAffiliateAction(),
                new SetAffiliateAliasForAffiliateAction(),
                new ActionSeparator(),
                new MakeAffiliatePaymentForAffiliateAction(),
                new ActionSeparator(),
                new RevenueAdjustmentAction("Make affiliate revenue adjustment (Affiliate Explorer)"),
                new ActionSeparator(),
                new ManualWebmasterReferringPlayerAction(),
                new ManualWebmasterReferringWebmasterAction(),
                new ActionSeparator(),
                new CreateCampaignAction(),
                new ActionSeparator(),
                new CreatePromotionalCodeForAffiliateAction(),
                new ActionSeparator(),
                new ResetAffiliatePasswordAction(),
                new ActionSeparator(),
                new AuthorizationViaAffiliateAction()
            };
    }
}
