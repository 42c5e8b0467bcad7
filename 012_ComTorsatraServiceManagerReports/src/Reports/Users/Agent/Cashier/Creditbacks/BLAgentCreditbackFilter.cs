/*
 * Holds the criteria for the agent withdrawal report and packs them into a TAgentCreditBackFilter
 * when GetTransport is called. Payment system and status are multi-selections backed by dictionary
 * selectors. The cashout ID is edited as text and stored as a GUID. Agent IDs and the remaining
 * criteria come from the inherited filter state.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Creditbacks
{
    [Serializable]
    [Paging]
    [ClassVersion("1.7")]
    internal class BLAgentCreditbackFilter : BLCashOperationListFilter
    {
        [DictionarySelector("DYID_TRANSACTION_STATUSES", true)]
        private ListSelector statuses;

        [DictionarySelector("SYNTH_PAYMENT_SYSTEMS", true)]
        private ListSelector type;
        
        /// <summary>
        /// Unlike the two selectors, this field is marked NonSerialized, and the serialization
        /// constructor here does not set it, so a filter restored from serialized data has no
        /// cashout ID.
        /// </summary>
        [NonSerialized]
        private BLBaseGUID cashoutId;

        protected BLAgentCreditbackFilter(IServer server)
            : base(server)
        {
        }

        protected BLAgentCreditbackFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        protected BLAgentCreditbackFilter()
        {
        }

        public override object GetTransport()
        {
            TAgentCreditBackFilter res = new TAgentCreditBackFilter();
            res.type = TLConverter.PrepareGUIDArray(type, false);
            res.status = TLConverter.PrepareGUIDArray(statuses, false);
            res.agentIds = TLConverter.PrepareGUIDArray(Ids);
            res.cashoutIds = TLConverter.PrepareGUIDArray(cashoutId);
            // InitFilter runs last, on the same transport object, so the inherited criteria are
            // written after the fields set above.
            InitFilter(res);
            return res;
        }

        [FilterCategory]
        [DisplayText("Payment system")]
        public ListSelector Type
        {
            get => type;
            set => type = value;
        }

        [FilterCategory]
        [DisplayText("Status")]
        public ListSelector Statuses
        {
            get => statuses;
            set => statuses = value;
        }

        [FilterCategory]
        [EditMaskString(EditMaskKeys.AlphaNumeric | EditMaskKeys.MiscAllowEmpty)]
        [DisplayText("Cashout ID")]
        public string CashoutID
        {
            // The text box shows the GUID through GuidToShortString, and typed text goes through
            // StringToGuid before it is stored.
            get => BLHelper.GuidToShortString(cashoutId);
            set => cashoutId = BLHelper.StringToGuid(value);
        }

        /// <summary>
        /// ReportPeriodWithTime and Wallets are not declared in this class; they come from the base
        /// filter.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[] 
            {
                "ReportPeriodWithTime",
                "Wallets",
                "Statuses",
                "Type",
                "CashoutID"
            };
        }
    }
}
