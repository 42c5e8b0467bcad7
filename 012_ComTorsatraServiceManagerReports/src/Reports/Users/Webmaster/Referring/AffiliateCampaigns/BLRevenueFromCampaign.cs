/*
 * Turns one transport record of campaign statistics into a report row that the grid and the
 * property editor can show. The constructor copies the counters, converts the money fields through
 * TLConverter.GetMoney and wraps the nested campaign in a BLCampaign. The campaign-related
 * properties read through that wrapped campaign, and the statistics properties return the copied
 * values. Attributes on each property give its display text, category and edit mask.
 * GetOrderProperties fixes the column order by property name, and GetCaption and Verify hand off
 * to the campaign. The Campaign property exposes the wrapped object, which
 * EditAffiliateCampaignAction sends back to the server.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Common;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Referring.AffiliateCampaigns
{
    [ClassVersion("1.8")]
    internal class BLRevenueFromCampaign : BLReportBase
    {
        /// <summary>
        /// Shared by every "Campaign" category property, by GetCaption and Verify, and by the
        /// Campaign property, so edits made through the setters land in the object that gets saved.
        /// </summary>
        private readonly BLCampaign campaign;

        private readonly long hits;

        private readonly long referredPlayers;

        private readonly long depositors;

        private readonly Money depositsSum;

        private readonly long depositsCount;

        private readonly Money averageDeposit;

        private readonly long referredWebmasters;

        /// <summary>
        /// Taken as sent: it is not recomputed here from hits and referredPlayers, so it may not
        /// match their ratio.
        /// </summary>
        private readonly double regsPerHits;

        private readonly Money revenueFromWebmasters;

        private readonly Money revenueFromPlayers;

        internal BLRevenueFromCampaign(TRevenueFromCampaign info, IServer server) : base(info, server)
        {
            // If the transport object has no campaign, this field stays null. The readers of the
            // affiliate, name, GUID, URL, type and start date, as well as GetCaption and Verify,
            // then fall back to empty or default values.
            if (info.campaign != null)
            {
                campaign = new BLCampaign(info.campaign, server);
            }

            hits = info.hits;
            referredPlayers = info.referredPlayers;
            depositors = info.depositors;
            // All four Money fields go through the same GetMoney call with false, so they are
            // converted in one consistent way.
            depositsSum = TLConverter.GetMoney(info.depositsSum, false);
            depositsCount = info.depositsCount;
            averageDeposit = TLConverter.GetMoney(info.averageDeposit, false);
            referredWebmasters = info.referredWebmasters;
            regsPerHits = info.regsPerHits;
            revenueFromWebmasters = TLConverter.GetMoney(info.revenueFromWebmasters, false);
            revenueFromPlayers = TLConverter.GetMoney(info.revenueFromPlayers, false);
        }

        /// <summary>
        /// Leaves every field at its default and campaign null, so all getters fall back to empty
        /// strings, zeros and default values.
        /// </summary>
        protected BLRevenueFromCampaign()
        {
        }

        [CommonCategory]
        [DisplayText("Affiliate")]
        public string WebmasterAccount => campaign?.Webmaster != null ? campaign.Webmaster.IdentifyName : string.Empty;

        [DescriptionText("Please use ONLY english letters, digits and punctuation marks")]
        [OrderedCategory("Campaign", 6)]
        [DisplayText("Campaign name")]
        [EditMaskString(EditMaskKeys.AlphaNumericAndPunctuationMarks)]
        [Required]
        public string CampaignName
        {
            get => campaign != null ? campaign.Name : string.Empty;
            // Writes straight into the wrapped BLCampaign. That object is the same one Campaign
            // returns and the edit action saves, so no copy back is needed.
            set => campaign.Name = value;
        }

        [OrderedCategory("Campaign", 6)]
        [DisplayText("Campaign ID")]
        public BLBaseGUID CampaignGUID => campaign != null ? campaign.Guid : default(BLBaseGUID);

        [OrderedCategory("Campaign", 6)]
        [DisplayText("URL")]
        public string URL
        {
            get => campaign != null ? campaign.URL : string.Empty;
            set => campaign.URL = value;
        }

        [OrderedCategory("Campaign", 6)]
        [DisplayText("Campaign type")]
        public TypesSelector Program => campaign != null ? campaign.CampaignType : default(TypesSelector);

        [DescriptionText("Campaign start date")]
        [OrderedCategory("Campaign", 6)]
        [DisplayText("Start date")]
        [DisplayFormatString("G")]
        public DateTime StartDate => campaign != null ? campaign.StartDate : default(DateTime);

        [DescriptionText("Campaign hits")]
        [OrderedCategory("Campaign stats", 7)]
        [DisplayText("Hits")]
        public long Hits => hits;

        [DescriptionText("Referred players number")]
        [OrderedCategory("Campaign stats", 7)]
        [DisplayText("Referred \nplayers")]
        public long ReferredPlayers => referredPlayers;

        [DescriptionText("Campaign depositors")]
        [OrderedCategory("Campaign stats", 7)]
        [DisplayText("Depositors")]
        public long Depositors => depositors;

        [DescriptionText("Deposits amount")]
        [OrderedCategory("Campaign stats", 7)]
        [DisplayText("Deposits amount")]
        [EditMaskString(EditMaskKeys.MoneyMask)]
        public Money DepositsSum => depositsSum;

        [DescriptionText("Deposits number")]
        [OrderedCategory("Campaign stats", 7)]
        [DisplayText("Deposits number")]
        public long DepositsCount => depositsCount;

        [DescriptionText("Average deposit")]
        [OrderedCategory("Campaign stats", 7)]
        [DisplayText("Average deposit")]
        public Money AverageDeposit => averageDeposit;

        [DescriptionText("Referred affiliates number")]
        [OrderedCategory("Campaign stats", 7)]
        [DisplayText("Referred \naffiliates")]
        public long ReferredWebmasters => referredWebmasters;

        [OrderedCategory("Campaign stats", 7)]
        [DisplayText("Registrations/Hits %")]
        public double RegsPerHits => regsPerHits;

        [OrderedCategory("Campaign stats", 7)]
        [DisplayText("Revenue from \nplayers")]
        [EditMaskString(EditMaskKeys.MoneyMask)]
        public Money RevenueFromPlayers => revenueFromPlayers;

        [OrderedCategory("Campaign stats", 7)]
        [DisplayText("Revenue from \naffiliates")]
        [EditMaskString(EditMaskKeys.MoneyMask)]
        public Money RevenueFromWebmasters => revenueFromWebmasters;

        /// <summary>
        /// Returns the live wrapped object rather than a copy, so changes from the CampaignName and
        /// URL setters are visible through it.
        /// </summary>
        public BLCampaign Campaign => campaign;

        public override string GetCaption()
        {
            return campaign != null ? campaign.GetCaption() : string.Empty;
        }

        public override ICollection<string> Verify()
        {
            // With no campaign, an empty list is returned, which reports no validation errors.
            return campaign != null ? campaign.Verify() : new List<string>();
        }

        /// <summary>
        /// Lists all 16 attributed properties, leaving out Campaign. The order differs from the
        /// declarations: for example, CampaignGUID comes before CampaignName and ReferredWebmasters
        /// moves up to follow ReferredPlayers. Using nameof keeps this list in step with renames.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                nameof(WebmasterAccount),
                nameof(CampaignGUID),
                nameof(CampaignName),
                nameof(URL),
                nameof(Program),
                nameof(StartDate),
                nameof(Hits),
                nameof(ReferredPlayers),
                nameof(ReferredWebmasters),
                nameof(Depositors),
                nameof(DepositsCount),
                nameof(DepositsSum),
                nameof(AverageDeposit),
                nameof(RegsPerHits),
                nameof(RevenueFromPlayers),
                nameof(RevenueFromWebmasters)
            };
        }
    }
}
