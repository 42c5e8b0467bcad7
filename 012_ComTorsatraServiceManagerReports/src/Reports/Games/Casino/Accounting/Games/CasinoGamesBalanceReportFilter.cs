/*
 * Holds the user's choices for the casino games balance report (faces and a single currency
 * wallet, on top of the inherited accounting period) and turns them into a TAccountingFilter for
 * the server. GetTransport creates the transport object and passes it to InitFilter, which copies
 * the face names and selected wallet into it before the base class adds its own fields. The class
 * is serializable, with a serialization constructor that passes state to the base. The selector
 * attributes sit on the private fields, and public properties expose those fields to the UI.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Accounting.Games
{
    [Serializable]
    [NoPaging]
    [ClassVersion("1.2")]
    internal class CasinoGamesBalanceReportFilter : AccountingFilter
    {
        protected CasinoGamesBalanceReportFilter(IServer server) : base(server) { }

        protected CasinoGamesBalanceReportFilter(
            SerializationInfo si,
            StreamingContext ctx) : base(si, ctx) { }
        
        protected CasinoGamesBalanceReportFilter() {}
        
        [FilterCategory]
        [DisplayText("Face")]
        [Feature(FeatureKeys.FACE_ACCOUNTING)]
        public FaceFilter FaceNames
        {
            get => faceNames;
            set => faceNames = value;
        }
        
        [FilterCategory]
        [DisplayText("Currency")]
        [Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
        public WalletGroupedSingleSelector Wallet
        {
            get => wallet;
            set => wallet = value;
        }

        public override object GetTransport()
        {
            var filter = new TAccountingFilter();
            InitFilter(filter);
            return filter;
        }

        /// <summary>
        /// The cast requires a TAccountingFilter. GetTransport always passes one, but any other
        /// filter type throws an InvalidCastException here.
        /// </summary>
        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            var filter = (TAccountingFilter)baseFilter;
            filter.faces = TLConverter.PrepareNetworkNamesArray(faceNames);
            filter.wallet = TLConverter.PrepareSelected(wallet);
            base.InitFilter(filter);
            return filter;
        }

        /// <summary>
        /// Shows the face filter first, then the currency, then the inherited report period with
        /// time.
        /// </summary>
        public override string[] GetOrderProperties()
            => new[] { nameof(FaceNames), nameof(Wallet), nameof(ReportPeriodWithTime) };

        [FaceSelector(FeatureKeys.FACE_ACCOUNTING)]
        private FaceFilter faceNames;
        [CurrencySelector(WalletAttribute.Accountable, GameMetaType.Casino)]
        private WalletGroupedSingleSelector wallet;
    }
}
