/*
 * Defines the report filter for payment system settings, with three selectors for currency,
 * enabled status and payment system that GetTransport packs into the server's filter transport.
 * The selectors live in attributed fields, whose attributes name their data source or labels. The
 * properties only expose those fields.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PaymentSystemSettings
{
    [Serializable]
    [NoPaging]
    [ClassVersion("1.2")]
    internal class BLPaymentSystemSettingsFilter : BLReportBaseFilter
    {
        protected BLPaymentSystemSettingsFilter()
        {
        }

        protected BLPaymentSystemSettingsFilter(IServer server) : base(server)
        {
        }

        /// <summary>
        /// Restores the filter through the base class's serialization constructor; this class reads
        /// nothing extra itself.
        /// </summary>
        protected BLPaymentSystemSettingsFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        #region Category="Filter Options"

        [FilterCategory]
        [DisplayText("Currency")]
        public ListSelector Currencies
        {
            get => currencies;
            set => currencies = value;
        }

        [FilterCategory]
        [DisplayText("Status")]
        public BooleanSelector Status
        {
            get => status;
            set => status = value;
        }

        [FilterCategory]
        [DisplayText("Payment systems")]
        public ListSelector PaymentSystemTypes
        {
            get => paymentSystemTypes;
            set => paymentSystemTypes = value;
        }

        #endregion
        /// <summary>
        /// Converts each selector to its transport form; for status, only the selected value is
        /// sent.
        /// </summary>
        public override object GetTransport()
        {
            return new TPaymentSystemSettingsFilter
            {
                currencies = TLConverter.PrepareCurrencyCodeArray(currencies),
                status = status.Selected,
                paymentSystemTypes = TLConverter.PrepareGUIDArray(paymentSystemTypes)
            };
        }

        /// <summary>
        /// Sets the order in which the filter options are listed: payment systems, status, then
        /// currency.
        /// </summary>
        public override string[] GetOrderProperties() => new[] { nameof(PaymentSystemTypes), nameof(Status), nameof(Currencies) };

        [DictionarySelector("SYNTH_CURRENCY", true)]
        private ListSelector currencies;

        /// <summary>
        /// Labels for the two states of the status selector.
        /// </summary>
        [BooleanSelector("Enabled", "Disabled")]
        private BooleanSelector status;

        [DictionarySelector("SYNTH_PAYMENT_SYSTEMS", true)]
        private ListSelector paymentSystemTypes;
    }
}
