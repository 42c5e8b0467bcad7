/*
 * Adds a face selection to the cash-token accounting filter for casino balance reports.
 * GetTransport creates a TAccountingFilter and passes it to InitFilter. InitFilter writes the face
 * names and then hands the same object to the base InitFilter, which fills in the other fields.
 * GetOrderProperties lists the properties in display order. Each name in that list must match a
 * property on this type or one of its bases.
 */
using System;
using System.Runtime.Serialization;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters
{
    /// <summary>
    /// Base filter for cash-token and accounting casino balance filter
    /// </summary>
    [Serializable]
    [NoPaging]
    [ClassVersion("1.3")]
    internal class BLAccCasinoBalanceFilter : BLCashTokensAccountingFilter
    {
        [FaceSelector(FeatureKeys.FACE_ACCOUNTING)]
        private FaceFilter faceNames;

        protected BLAccCasinoBalanceFilter(IServer server) : base(server)
        {
        }

        protected BLAccCasinoBalanceFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        #region Properties

        [FilterCategory]
        [DisplayText("Face")]
        [Feature(FeatureKeys.FACE_ACCOUNTING)]
        public FaceFilter FaceNames
        {
            get => faceNames;
            set => faceNames = value;
        }

        #endregion Properties

        public override object GetTransport()
        {

            TAccountingFilter accF = new TAccountingFilter();
            InitFilter(accF);
            return accF;
        }

        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            // The cast requires a TAccountingFilter or a derived type. GetTransport always
            // supplies one.
            TAccountingFilter accF = (TAccountingFilter) baseFilter;
            accF.faces = TLConverter.PrepareNetworkNamesArray(faceNames);

            base.InitFilter(accF);
            return accF;
        }

        /// <summary>
        /// Face is listed first, followed by the currency and then the reporting period.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                "FaceNames", "Wallet", "ReportPeriodWithTime"
            };
        }

        protected BLAccCasinoBalanceFilter()
        {
        }
    }
}
