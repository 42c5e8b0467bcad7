/*
 * Builds the accounting report's transport filter from one external-wallet choice plus whatever
 * the base accounting filter contributes. GetTransport creates a TAccountingFilter and hands it to
 * InitFilter. InitFilter writes the converted wallet and then lets the base class fill its own
 * fields on that same object. Derived filters that pass their transport object through InitFilter
 * get the wallet filled the same way.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.BaseUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters
{
    /// <summary>
    /// Фильтр запроса учетной информации в разрезе кошельков по операциям за выбраный период, с выбором одного кошелька.
    /// </summary>
    [NoPaging()]
    [ClassVersion("1.2")]
    [Serializable()]
    internal class BLCashAccountingFilter : AccountingFilter
    {
        /// <summary>
        /// The selector attribute ties this field to external wallets. It starts null, and the
        /// Wallet property below is the public way to assign it.
        /// </summary>
        [CurrencySelector(ServiceManager.Reports.Common.WalletAttribute.External)]
        WalletGroupedSingleSelector wallet = null;

        protected BLCashAccountingFilter(IServer server) : base(server) { }
        protected BLCashAccountingFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx) { }
        protected BLCashAccountingFilter() { }

        /// <summary>
        /// Возвращает TL-объект заполненный данными
        /// </summary>
        public override object GetTransport()
        {
            TAccountingFilter tFilter = new TAccountingFilter();
            tFilter.wallet = TLConverter.PrepareSelected(wallet);
            // InitFilter changes tFilter in place, so its return value is not needed here.
            InitFilter(tFilter);

            return tFilter;
        }

        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            // The cast needs a TAccountingFilter or a subtype; any other TBaseFilter throws
            // InvalidCastException.
            TAccountingFilter tFilter = (TAccountingFilter)baseFilter;
            tFilter.wallet = TLConverter.PrepareSelected(wallet);
            // The wallet is written before delegating, so the base code finds it already filled on
            // the shared object.
            base.InitFilter(tFilter);

            return tFilter;
        }

        /// <summary>
        /// Наименование кошелька.
        /// </summary>
        [DisplayText("Currency")]
        [FilterCategory()]
        [Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
        public WalletGroupedSingleSelector Wallet
        {
            get { return wallet; }
            set { wallet = value; }
        }

        public override string[] GetOrderProperties()
        {
            // These are plain strings, so renaming Wallet means updating this array.
            // ReportPeriodWithTime is not declared in this class.
            return new string[] { "Wallet", "ReportPeriodWithTime" };
        }
    }
}
