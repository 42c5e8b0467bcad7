/*
 * Provides an accounting filter whose currency selector includes the user-preferred option. Unlike
 * BLAccountingFilter, this class does not override InitFilter. The wallet is written only when
 * GetTransport builds the transport, in the TAccountingFilter initializer. After that, the
 * inherited InitFilter fills the remaining fields. Code that calls InitFilter on a transport it
 * created itself therefore gets no wallet value. GetOrderProperties shows the currency before the
 * reporting period.
 */
using System;
using System.Runtime.Serialization;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters
{

    /// <summary>
    /// Accounting filter without upperbound time - can apply to CTs and accounting, using the players' preferred currency
    /// </summary>
    [Serializable]
    [NoPaging]
    [ClassVersion("1.2")]
    internal class BLAccountingWithUserPreferredFilter : BLRepPeriodWithTimeFilter
    {
        /// <summary>
        /// The user-preferred entry is offered here, unlike the plain accounting filter.
        /// </summary>
        [GeneralCurrencySelector(showUserPreferred: true)]
        private Reports.Common.CurrencyFilter.WalletGroupedSingleSelector wallet;
        
        protected BLAccountingWithUserPreferredFilter(IServer server) : base(server)
        {
        }

        protected BLAccountingWithUserPreferredFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        public override object GetTransport()
        {
            // The wallet is assigned before InitFilter runs, so the inherited InitFilter can fill
            // the other fields of the same object.
            TAccountingFilter accFil = new TAccountingFilter()
            {
                wallet = TLConverter.PrepareSelected(wallet),
            };
            
            InitFilter(accFil);
            return accFil;
        }
        #region Properties
        
        [FilterCategory]
        [DisplayText("Currency")]
        [Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
        public Reports.Common.CurrencyFilter.WalletGroupedSingleSelector Wallet
        {
            get => wallet;
            set => wallet = value;
        }
        #endregion

        /// <summary>
        /// Each listed name must match a property on this type or its bases.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                "Wallet",
                "ReportPeriodWithTime",
            };
        }
        
        protected BLAccountingWithUserPreferredFilter()
        {
        }
    }
}
