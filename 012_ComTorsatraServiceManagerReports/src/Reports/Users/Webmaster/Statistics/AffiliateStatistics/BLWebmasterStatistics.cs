/*
 * Holds one row of affiliate statistics. The constructor copies the counters from the
 * TWebmasterStatistics transport and turns each money field into Money through TLConverter. The
 * three chargeback totals are negated on the way in. Each value is exposed through a read-only
 * property whose attributes set its label, its category, and either a Count summary (for the
 * counts) or an integer-currency edit mask (for the amounts). GetOrderProperties arranges the
 * columns so that each chargeback row sits right after the revenue it reduces.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Base;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Statistics.AffiliateStatistics
{
    [Serializable]
    [ClassVersion("1.9")]
    class BLWebmasterStatistics : BLReportBase
    {
        /// <summary>
        /// Every field is readonly and assigned only in the transport constructor, so a row cannot
        /// change after it is built.
        /// </summary>
        private readonly Int64 totalWebmastersNumber;
        private readonly Int64 uniqueHits;
        private readonly Int64 referredPlayers;
        private readonly Int64 referredWebmasters;
        private readonly Int64 depositsCount;
        /// <summary>
        /// The amount fields are Money values, while the counts above them are plain Int64.
        /// </summary>
        private readonly Money depositsAmount;
        private readonly Money revenueFromPlayers;
        private readonly Money revenueFromWebmasters;
        private readonly Money revenueOnCPA;
        private readonly Money revenueOnRevenueShare;
        private readonly Money revenueOnSubAffiliate;
        private readonly Money revenueAdjustments;
        private readonly Money totalRevenue;
        private readonly Money chargebacksFromPlayers;
        private readonly Money chargebacksOnCPA;
        private readonly Money chargebacksOnRevenueShare;
        private readonly Money canceledPayments;
        private readonly Money netRevenue;

        /// <summary>
        /// Copies the transport into the fields. Each money value goes through
        /// TLConverter.GetMoney, and no totals are recomputed on the client, so total and net
        /// revenue are taken from the server as they are.
        /// </summary>
        internal BLWebmasterStatistics( TWebmasterStatistics info, IServer server )
            :base(info, server)
        {
            this.totalWebmastersNumber = info.totalWebmastersNumber;
            this.uniqueHits = info.uniqueHits;
            this.referredPlayers = info.referredPlayers;
            this.referredWebmasters = info.referredWebmasters;
            this.depositsCount = info.depositsCount;
            this.depositsAmount = TLConverter.GetMoney(info.depositsAmount);
            this.revenueFromPlayers = TLConverter.GetMoney( info.revenueFromPlayers );
            this.revenueFromWebmasters = TLConverter.GetMoney( info.revenueFromWebmasters );
            this.revenueOnCPA = TLConverter.GetMoney( info.revenueOnCPA );
            this.revenueOnRevenueShare = TLConverter.GetMoney( info.revenueOnRevenueShare );
            this.revenueOnSubAffiliate = TLConverter.GetMoney( info.revenueOnSubAffiliate );
            this.totalRevenue = TLConverter.GetMoney( info.totalRevenue );
            // The chargeback totals are stored negated, so a server value of 150 is shown as -150
            // and reads as a deduction under its revenue row.
            this.chargebacksFromPlayers = -TLConverter.GetMoney( info.chargebacksFromPlayers );
            this.chargebacksOnCPA = -TLConverter.GetMoney( info.chargebacksOnCPA );
            this.chargebacksOnRevenueShare = -TLConverter.GetMoney( info.chargebacksOnRevenueShare );
            // The transport field is named cancelledPayments with a double l, unlike this field
            // and its property.
            this.canceledPayments = TLConverter.GetMoney( info.cancelledPayments );
            // Assigned after the chargebacks, but each assignment stands alone, so the order of
            // these lines has no effect.
            this.revenueAdjustments = TLConverter.GetMoney( info.revenueAdjustments );
            this.netRevenue = TLConverter.GetMoney( info.netRevenue );
        }

        /// <summary>
        /// Leaves every counter at zero and every Money field at its default.
        /// </summary>
        protected BLWebmasterStatistics()
        {
        }

        /// <summary>
        /// The \n in the display text breaks the column header across two lines.
        /// </summary>
        [CommonCategory]
        [DisplayText( "Total number \nof affiliates" )]
        [Summary( SummaryType.Count )]
        public Int64 TotalWebmastersNumber
        {
            get { return totalWebmastersNumber; }
        }

        [CommonCategory]
        [DisplayText( "Unique hits" )]
        [Summary( SummaryType.Count )]
        public Int64 UniqueHits
        {
            get { return uniqueHits; }
        }

        [CommonCategory]
        [DisplayText( "Referred \nplayers" )]
        [Summary( SummaryType.Count )]
        public Int64 ReferredPlayers
        {
            get { return referredPlayers; }
        }

        [CommonCategory]
        [DisplayText( "Referred \naffiliates" )]
        [Summary( SummaryType.Count )]
        public Int64 ReferredWebmasters
        {
            get { return referredWebmasters; }
        }

        [CommonCategory]
        [DisplayText( "Deposits count" )]
        [Summary( SummaryType.Count )]
        public Int64 DepositsCount
        {
            get { return depositsCount; }
        }

        [CommonCategory]
        [DisplayText( "Deposits amount" )]
        [EditMaskString( EditMaskKeys.Integer | EditMaskKeys.Currency )]
        public Money DepositsAmount
        {
            get { return depositsAmount; }
        }

        [CommonCategory]
        [DisplayText( "Revenue from \nplayers" )]
        [EditMaskString( EditMaskKeys.Integer | EditMaskKeys.Currency )]
        public Money RevenueFromPlayers
        {
            get { return revenueFromPlayers; }
        }

        [CommonCategory]
        [DisplayText( "Revenue from \naffiliates" )]
        [EditMaskString( EditMaskKeys.Integer | EditMaskKeys.Currency )]
        public Money RevenueFromWebmasters
        {
            get { return revenueFromWebmasters; }
        }

        [CommonCategory]
        [DisplayText( "Revenue on sub affiliate" )]
        [EditMaskString( EditMaskKeys.Integer | EditMaskKeys.Currency )]
        public Money RevenueOnSubAffiliate
        {
            get { return revenueOnSubAffiliate; }
        }

        [CommonCategory]
        [DisplayText( "Revenue on revenue share" )]
        [EditMaskString( EditMaskKeys.Integer | EditMaskKeys.Currency )]
        public Money RevenueOnRevenueShare
        {
            get { return revenueOnRevenueShare; }
        }

        [CommonCategory]
        [DisplayText( "Revenue on CPA" )]
        [EditMaskString( EditMaskKeys.Integer | EditMaskKeys.Currency )]
        public Money RevenueOnCPA
        {
            get { return revenueOnCPA; }
        }

        [CommonCategory]
        [DisplayText( "Total \nrevenue" )]
        [EditMaskString( EditMaskKeys.Integer | EditMaskKeys.Currency )]
        public Money TotalRevenue
        {
            get { return totalRevenue; }
        }

        /// <summary>
        /// The property is singular while the field is plural, and the order list uses the property
        /// name.
        /// </summary>
        [CommonCategory]
        [DisplayText( "Revenue adjustments" )]
        [EditMaskString( EditMaskKeys.Integer | EditMaskKeys.Currency )]
        public Money RevenueAdjustment
        {
            get { return revenueAdjustments; }
        }

        [CommonCategory]
        [DisplayText( "Net \nrevenue" )]
        [EditMaskString( EditMaskKeys.Integer | EditMaskKeys.Currency )]
        public Money NetRevenue
        {
            get { return netRevenue; }
        }

        /// <summary>
        /// Stored without negation, unlike the three chargeback values.
        /// </summary>
        [CommonCategory]
        [DisplayText("Canceled payments")]
        [EditMaskString(EditMaskKeys.Integer | EditMaskKeys.Currency)]
        public Money CanceledPayments
        {
            get { return canceledPayments; }
        }

        /// <summary>
        /// Three properties share this label. They are told apart only by where GetOrderProperties
        /// places them, each under the revenue row it belongs to.
        /// </summary>
        [CommonCategory]
        [DisplayText( "- Including chargebacks" )]
        [EditMaskString( EditMaskKeys.Integer | EditMaskKeys.Currency )]
        public Money ChargebacksOnCPA
        {
            get { return chargebacksOnCPA; }
        }

        [CommonCategory]
        [DisplayText( "- Including chargebacks" )]
        [EditMaskString( EditMaskKeys.Integer | EditMaskKeys.Currency )]
        public Money ChargebacksOnRevenueShare
        {
            get { return chargebacksOnRevenueShare; }
        }

        [CommonCategory]
        [DisplayText( "- Including chargebacks" )]
        [EditMaskString( EditMaskKeys.Integer | EditMaskKeys.Currency )]
        public Money ChargebacksFromPlayers
        {
            get { return chargebacksFromPlayers; }
        }

        public override string GetCaption()
        {
            return "Affiliate Statistics";
        }

        /// <summary>
        /// The order differs from the declaration order: ChargebacksFromPlayers follows
        /// RevenueFromPlayers, ChargebacksOnCPA follows RevenueOnCPA, and ChargebacksOnRevenueShare
        /// follows RevenueOnRevenueShare, so each shared "- Including chargebacks" label appears
        /// under the right revenue. The names must match the property names exactly.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                "TotalWebmastersNumber", "UniqueHits", "ReferredPlayers", "ReferredWebmasters", "DepositsCount", "DepositsAmount",
                "RevenueFromPlayers", "ChargebacksFromPlayers",
                "RevenueFromWebmasters", "RevenueOnCPA", "ChargebacksOnCPA", "RevenueOnRevenueShare", "ChargebacksOnRevenueShare", "RevenueOnSubAffiliate",
                "TotalRevenue", "RevenueAdjustment", "CanceledPayments", "NetRevenue"
            };
        }
    }
}
