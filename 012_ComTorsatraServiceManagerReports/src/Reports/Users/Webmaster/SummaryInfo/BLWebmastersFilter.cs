/*
 * Holds the filter for the affiliate summary report: an account mask, an alias selector, ranges
 * for referred players and affiliates, revenue ranges for each, and a registration date range. The
 * grid edits these through the attributed properties. GetTransport converts each value into a
 * TWebmastersFilter through TLConverter and then lets the base class fill in its own shared
 * fields. The Paging attribute marks the filter for paged results.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Base;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.SummaryInfo
{
    [Serializable]
    [Paging]
    [ClassVersion("1.7")]
    class BLWebmastersFilter : BLReportBaseFilter
    {
        /// <summary>
        /// Each field is backed by one editable property and is read only in GetTransport.
        /// </summary>
        string accountMask;
        AliasSelector alias;
        BLLongRange referredPlayers;
        BLLongRange referredWebmasters;
        BLDateTimeRange regDate;
        BLDecimalRange revenuePlayers;
        BLDecimalRange revenueWebmasters;

        /// <summary>
        /// The server is handed to the base filter.
        /// </summary>
        protected BLWebmastersFilter(IServer server) : base(server)
        {
        }

        /// <summary>
        /// The serialization constructor passes everything to the base class and restores none of
        /// these fields itself.
        /// </summary>
        protected BLWebmastersFilter(System.Runtime.Serialization.SerializationInfo si, System.Runtime.Serialization.StreamingContext ctx)
            : base(si, ctx)
        { }

        /// <summary>
        /// Leaves every field null, including alias, which GetTransport dereferences.
        /// </summary>
        protected BLWebmastersFilter()
        {
        }

        /// <summary>
        /// The mask is sent through TLConverter.PrepareString rather than as it is.
        /// </summary>
        [FilterCategory]
        [DisplayText("Affiliate")]
        [EditMaskString(EditMaskKeys.MaskString)]
        public String AccountMask
        {
            get { return accountMask; }
            set { accountMask = value; }
        }

        [FilterCategory]
        [DescriptionText("Affiliate alias")]
        [DisplayText("Alias")]
        public AliasSelector Alias
        {
            get { return alias; }
            set { alias = value; }
        }

        /// <summary>
        /// Ranges of counts use BLLongRange and are converted with PrepareLongRange, while revenue
        /// ranges use BLDecimalRange with PrepareDecimalRange.
        /// </summary>
        [DescriptionText("Referred affiliates range")]
        [FilterCategory]
        [DisplayText("Referred \naffiliates")]
        [EditMaskString(EditMaskKeys.Integer | EditMaskKeys.Range)]
        public BLLongRange ReferredWebmasters
        {
            get { return referredWebmasters; }
            set { referredWebmasters = value; }
        }

        [DescriptionText("Revenue from affiliates range")]
        [FilterCategory]
        [DisplayText("Revenue from \naffiliates")]
        [EditMaskString(EditMaskKeys.Integer | EditMaskKeys.Currency)]
        public BLDecimalRange RevenueWebmasters
        {
            get { return revenueWebmasters; }
            set { revenueWebmasters = value; }
        }

        [DescriptionText("Referred players range")]
        [FilterCategory]
        [DisplayText("Referred \nplayers")]
        [EditMaskString(EditMaskKeys.Integer | EditMaskKeys.Range)]
        public BLLongRange ReferredPlayers
        {
            get { return referredPlayers; }
            set { referredPlayers = value; }
        }

        [DescriptionText("Revenue from players range")]
        [FilterCategory]
        [DisplayText("Revenue from \nplayers")]
        [EditMaskString(EditMaskKeys.Integer | EditMaskKeys.Currency)]
        public BLDecimalRange RevenuePlayers
        {
            get { return revenuePlayers; }
            set { revenuePlayers = value; }
        }

        [DescriptionText("Affiliates registration date range")]
        [FilterCategory]
        [DisplayText("Registration date")]
        public BLDateTimeRange RegDate
        {
            get { return regDate; }
            set { regDate = value; }
        }

        /// <summary>
        /// Builds a fresh transport on each call.
        /// </summary>
        public override object GetTransport()
        {
            TWebmastersFilter transport = new TWebmastersFilter();
            transport.accountMask = TLConverter.PrepareString(accountMask);
            // Dereferences both alias and its Value, so the alias selector must be set before this
            // is called.
            transport.aliasFilterValue = alias.Value.CreateTransport();
            transport.regDate = TLConverter.PrepareDateRange(regDate);
            transport.referredWebmasters = TLConverter.PrepareLongRange(referredWebmasters);
            transport.revenueWebmasters = TLConverter.PrepareDecimalRange(revenueWebmasters);
            transport.referredPlayers = TLConverter.PrepareLongRange(referredPlayers);
            transport.revenuePlayers = TLConverter.PrepareDecimalRange(revenuePlayers);

            // Runs after the specific fields are set, so the base class adds its shared filter
            // settings to the same transport object before it is returned.
            this.InitFilter(transport);
            return transport;
        }

        /// <summary>
        /// Sets the display order of the filter fields, which differs from the declaration order;
        /// each string must match a property name.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
                   {
                       "AccountMask", "Alias", "RegDate", "ReferredPlayers",
                       "RevenuePlayers", "ReferredWebmasters", "RevenueWebmasters"
                   };
        }
    }
}
