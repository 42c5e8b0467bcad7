/*
 * Filter for the transaction fees report. Its payment system, operation type and currency
 * selectors are tied to dictionaries through attributes, and it can carry a list of player GUIDs
 * through Ids. GetTransport converts all four into a TTransactionFeesFilter.
 */
using System;
using System.Runtime.Serialization;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.TransactionFeesFromPlayers
{
    /// <summary>
    /// Serializable filter that is not paged, so all matching rows are requested in one call.
    /// </summary>
    [Serializable]
    [NoPaging]
    [ClassVersion("1.0")]
    internal class BLTransactionFeeFromPlayersFilter : BLReportBaseFilter, IGUIDListFilter
    {
        /// <summary>
        /// The dictionary keys name the lists the selectors offer; the second argument is true for
        /// all three selectors.
        /// </summary>
        [DictionarySelector("SYNTH_PAYMENT_SYSTEMS", true)]
        private ListSelector paymentSystemTypes;

        [DictionarySelector("DYID_TRANSACTION_OPERATIONS", true)]
        private ListSelector operationTypes;

        [DictionarySelector("SYNTH_CURRENCY", true)]
        private ListSelector currencies;

        /// <summary>
        /// Left out of serialization, so a filter restored from saved state has null player GUIDs
        /// until Ids is set again.
        /// </summary>
        [NonSerialized]
        private BLGUIDList playerGuids;

        protected BLTransactionFeeFromPlayersFilter(IServer server) : base(server)
        {
        }

        /// <summary>
        /// Deserialization constructor that passes the data to the base and restores the three
        /// selector fields there.
        /// </summary>
        protected BLTransactionFeeFromPlayersFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        protected BLTransactionFeeFromPlayersFilter()
        {
        }

        /// <summary>
        /// Currencies are converted with PrepareCurrencyCodeArray, while the other three lists are
        /// converted as GUID arrays.
        /// </summary>
        public override object GetTransport()
        {
            return new TTransactionFeesFilter
            {
                paymentSystemTypes = TLConverter.PrepareGUIDArray(paymentSystemTypes),
                operationTypes = TLConverter.PrepareGUIDArray(operationTypes),
                currencies = TLConverter.PrepareCurrencyCodeArray(currencies),
                playerGuids = TLConverter.PrepareGUIDArray(playerGuids)
            };
        }

        [FilterCategory]
        [DisplayText("Payment systems")]
        public ListSelector PaymentSystemTypes
        {
            get => paymentSystemTypes;
            set => paymentSystemTypes = value;
        }

        [FilterCategory]
        [DisplayText("Operation type")]
        public ListSelector OperationTypes
        {
            get => operationTypes;
            set => operationTypes = value;
        }

        [FilterCategory]
        [DisplayText("Currency")]
        public ListSelector Currencies
        {
            get => currencies;
            set => currencies = value;
        }

        /// <summary>
        /// Exposes the player GUID list for IGUIDListFilter; it carries no display attributes and
        /// is missing from GetOrderProperties, so it does not appear among the filter fields.
        /// </summary>
        public BLGUIDList Ids
        {
            get => playerGuids;
            set => playerGuids = value;
        }

        public override string[] GetOrderProperties()
        {
            return new[]
            {
                nameof(PaymentSystemTypes),
                nameof(OperationTypes),
                nameof(Currencies)
            };
        }
    }
}
