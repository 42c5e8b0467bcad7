/*
 * Represents one row of the promotions report, built from a TPromotionsListItem. The constructor
 * resolves the creator and last-changer users to names through the server and turns type and
 * status codes into selectors from named dictionaries. It wraps limits and bonuses as text sources
 * and combines the last change date and changer into a single value. Attributes on the read-only
 * properties supply column captions, formats, a link button and a sum, and GetOrderProperties
 * gives the column order.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions
{
    [ClassVersion("1.5")]
    internal class BLPromotionsListItem : BLReportBase
    {
        public BLPromotionsListItem(TPromotionsListItem transport, IServer server)
            : base(transport, server)
        {
            // Copies the base Guid so the promotion ID appears as its own report column.
            Id = Guid;
            Creator = TLConverter.GetUser(transport.creator, server).Name;
            CreationDate = TLConverterBase.GetDateTime(transport.creationDate);
            PromotionType = TLConverter.GetTypesSelector("DYID_PROMO_TYPE", server, transport.promotionType);
            Name = transport.name;
            Schedule = transport.schedule;
            Status = TLConverter.GetTypesSelector("DYID_PROMOTION_STATUS", server, transport.status);
            Limits = new BLTextSources(transport.limits, server);
            Bonuses = new BLTextSources(transport.bonuses, server);

            // Date and changer name are read separately and then paired, so the report shows one
            // combined last-change value.
            var lastChanged = TLConverterBase.GetDateTime(transport.lastChangeDate);
            var lastChangerName = TLConverter.GetUser(transport.lastChanger, server).Name;
            LastChange = new LastChangeDateReportValue(lastChanged, lastChangerName);

            var successfulUsages = transport.successfulUsages;
            // The flag passed with the count is true only when the count is above zero: 3 passes
            // true, while 0 passes false.
            SuccessfulUsages = new NumericLinkValue(successfulUsages, successfulUsages > 0);
        }

        protected BLPromotionsListItem()
        {
        }
        
        [CommonCategory]
        [DisplayText("Promotion ID")]
        public BLBaseGUID Id { get; }

        [CommonCategory]
        [DisplayText("Bonuses")]
        public BLTextSources Bonuses { get; }

        [CommonCategory]
        [DisplayText("Creation date")]
        [DisplayFormatString("g")]
        public DateTime CreationDate { get; }

        [CommonCategory]
        [DisplayText("Creator")]
        public string Creator { get; }

        [CommonCategory]
        [DisplayText("Last change")]
        public LastChangeDateReportValue LastChange { get; }

        [CommonCategory]
        [DisplayText("Limits")]
        public BLTextSources Limits { get; }

        [CommonCategory]
        [DisplayText("Name")]
        public string Name { get; }

        [CommonCategory]
        [DisplayText("Promotion type")]
        public TypesSelector PromotionType { get; }

        [CommonCategory]
        [DisplayText("Schedule")]
        public string Schedule { get; }

        [CommonCategory]
        [DisplayText("Status")]
        public TypesSelector Status { get; }

        /// <summary>
        /// Summary(SummaryType.Sum) totals this column across all rows, and ShowLinkButton attaches
        /// a link button keyed by the given name.
        /// </summary>
        [CommonCategory]
        [DisplayText("Successful usages")]
        [ShowLinkButton("PROMOTION_USAGE_NUMBER_LINK")]
        [Summary(SummaryType.Sum)]
        public NumericLinkValue SuccessfulUsages { get; }

        public override string GetCaption()
        {
            return "Promotions";
        }

        /// <summary>
        /// Same order as the columns should appear. The strings must match the property names
        /// above, including the Id column built from the base Guid.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[] {"Creator", "CreationDate", "Id", "PromotionType", "Name", "Schedule", "Status", "Limits",
                "Bonuses", "SuccessfulUsages", "LastChange"};
        }
    }
}
