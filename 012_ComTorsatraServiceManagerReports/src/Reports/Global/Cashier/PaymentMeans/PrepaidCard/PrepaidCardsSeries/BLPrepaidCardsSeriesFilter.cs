/*
 * Holds the filter for the prepaid card series report and turns it into a
 * TPrepaidCardsSeriesFilter for the server. The creation date range, series mask and status groups
 * are edited through the View properties. The agent ids come in through the Ids property of
 * IGUIDListFilter. GetTransport first writes these fields and then calls InitFilter so the base
 * class can add its own settings.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsSeries
{
    // ReSharper disable InheritdocConsiderUsage
    [Serializable]
    [ClassVersion("1.2")]
    [Paging]
    internal class BLPrepaidCardsSeriesFilter : BLPrepaidCardsBaseFilter, IGUIDListFilter
    {
        /// <summary>
        /// Marked NonSerialized, so the agent ids are not saved with the filter and are null after
        /// deserialization until Ids is set again.
        /// </summary>
        [NonSerialized]
        private BLGUIDList agentIds;
        private BLDateTimeRange creationDate;
        private string seriesMask;
        /// <summary>
        /// The status group choices come from the named dictionary.
        /// </summary>
        [DictionarySelector("DYID_PREPAID_CARD_STATUS_GROUPS", true)]
        private global::Com.Torsatra.ServiceManager.ReportsBase.Selectors.ListSelector statusGroups;

        protected BLPrepaidCardsSeriesFilter(IServer server) : base(server)
        {
        }

        /// <summary>
        /// Deserialization constructor. It only hands off to the base class.
        /// </summary>
        protected BLPrepaidCardsSeriesFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        protected BLPrepaidCardsSeriesFilter()
        {
        }

        /// <summary>
        /// Each call builds a new transport object from the current field values.
        /// </summary>
        public override object GetTransport()
        {
            var filter = new TPrepaidCardsSeriesFilter();

            filter.agentGuid = TLConverter.PrepareGUIDArray(this.agentIds);
            filter.seriesMask = TLConverter.PrepareString(this.seriesMask);
            filter.creationDate = TLConverter.PrepareDateRange(this.creationDate, false);
            filter.statusGroups = TLConverter.PrepareGUIDArray(this.statusGroups);

            // Runs after the fields specific to this filter are set, letting the base filter
            // complete the same transport object.
            this.InitFilter(filter);
            return filter;
        }

        #region View
        [FilterCategory]
        [DisplayText("Creation date")]
        public BLDateTimeRange CreationDate
        {
            get { return this.creationDate; }
            set { this.creationDate = value; }
        }

        [FilterCategory]
        [DisplayText("Card series")]
        [EditMaskString(EditMaskKeys.None)]
        public string SeriesMask
        {
            get { return this.seriesMask; }
            set { this.seriesMask = value; }
        }

        [FilterCategory]
        [DisplayText("Card series has")]
        public global::Com.Torsatra.ServiceManager.ReportsBase.Selectors.ListSelector StatusGroups
        {
            get { return this.statusGroups; }
            set { this.statusGroups = value; }
        }
        #endregion

        /// <summary>
        /// Carries no display attributes, so the agent list is set in code through IGUIDListFilter
        /// rather than shown among the filter fields.
        /// </summary>
        public BLGUIDList Ids
        {
            get { return this.agentIds; }
            set { this.agentIds = value; }
        }


        public override string[] GetOrderProperties()
        {
            return new[]
                   {
                       "CreationDate",
                       "Wallets",
                       "SeriesMask",
                       "StatusGroups"
                   };
        }
    }
}
