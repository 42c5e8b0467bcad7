/*
 * Filter for deposit-limit queries with two list selectors, currencies and payment systems, each
 * bound to a dictionary through its attribute. GetTransport packs the selected currency codes and
 * payment-system GUIDs into a TDepositLimitsFilter for the server call. DepositLimitsActionLogic
 * creates one from the server alone and passes it unchanged when loading limits. The serialization
 * constructor restores the filter through the base class.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Runtime.Serialization;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.DepositLimits
{
    [System.Serializable, NoPaging]
	[ClassVersion("1.0")]
    internal class BLDepositLimitsFilter : BLReportBaseFilter
    {
	    /// <summary>
	    /// The fields hold the selections; the public properties only forward to them, and
	    /// GetTransport reads the fields directly.
	    /// </summary>
	    [DictionarySelector("SYNTH_CURRENCY", true)]
	    private ListSelector currencies;

	    [DictionarySelector("SYNTH_PAYMENT_SYSTEMS", true)]
	    private ListSelector paymentSystemTypes;

	    public BLDepositLimitsFilter(IServer server) : base(server)
        {
        }

        public BLDepositLimitsFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        protected BLDepositLimitsFilter()
        {
        }

        public override object GetTransport()
        {
            var tTransport = new TDepositLimitsFilter();

            tTransport.currencies = TLConverter.PrepareCurrencyCodeArray(currencies);
	        tTransport.paymentSystemTypes = TLConverter.PrepareGUIDArray(paymentSystemTypes);

	        return tTransport;
        }

        [FilterCategory]
        [DisplayText("Currency")]
        public ListSelector Currencies
        {
	        get => currencies;
	        set => currencies = value;
        }

		[FilterCategory]
        [DisplayText("Payment systems")]
        public ListSelector PaymentSystemTypes
        {
	        get => paymentSystemTypes;
	        set => paymentSystemTypes = value;
        }

        public override string[] GetOrderProperties()
        {
	        // Places the payment-system selector before the currency selector.
	        return new[] { nameof(PaymentSystemTypes), nameof(Currencies) };
        }
    }
}
