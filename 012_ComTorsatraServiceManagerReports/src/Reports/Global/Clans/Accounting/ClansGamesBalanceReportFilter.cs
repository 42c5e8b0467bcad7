/*
 * Filter for the clan games balance report. It adds a face selection to the inherited club game
 * wallet accounting filter. GetTransport creates an empty TAccountingFilter, and the overridden
 * InitFilter writes the chosen faces into it before passing it to the base InitFilter for the
 * remaining fields.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;
using System.Runtime.Serialization;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Accounting
{
    [ClassVersion("1.1"), NoPaging, Serializable]
    internal class ClansGamesBalanceReportFilter : ClubGameWalletAccountingReportFilter
    {
        /// <summary>
        /// The FaceSelector attribute sits on the backing field, while the display and feature
        /// attributes sit on the property. Both are tied to FeatureKeys.FACE_ACCOUNTING.
        /// </summary>
        [FaceSelector(FeatureKeys.FACE_ACCOUNTING)]
        private FaceFilter faceNames;
        [FilterCategory, DisplayText("Face"), Feature(FeatureKeys.FACE_ACCOUNTING)]
        public FaceFilter FaceNames
        {
            get { return faceNames; }
            set { faceNames = value; }
        }

        protected ClansGamesBalanceReportFilter(IServer server) :
            base(server) { }

        protected ClansGamesBalanceReportFilter(SerializationInfo si, StreamingContext ctx) :
            base(si, ctx) { }

        protected ClansGamesBalanceReportFilter() { }

        public override object GetTransport()
        {
            var filter = new TAccountingFilter();
            InitFilter(filter);
            return filter;
        }

        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            // This cast is unchecked, so any other TBaseFilter subtype throws
            // InvalidCastException. GetTransport always passes a TAccountingFilter.
            var filter = (TAccountingFilter)baseFilter;

            // Faces are written first. The base InitFilter then fills the other fields on the same
            // object, which is returned.
            filter.faces = TLConverter.PrepareNetworkNamesArray(faceNames);

            base.InitFilter(filter);
            return filter;
        }

        public override string[] GetOrderProperties()
        {
            // Wallet and ReportPeriodWithTime come from the base filter. Only FaceNames is
            // declared here.
            return new[] {
                nameof(FaceNames),
                nameof(Wallet),
                nameof(ReportPeriodWithTime),
            };
        }
    }
}
