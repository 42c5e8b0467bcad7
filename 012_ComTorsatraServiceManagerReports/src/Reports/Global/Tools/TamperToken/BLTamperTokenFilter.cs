/*
 * A serializable, paged filter for the tamper token report, with three date ranges and a
 * multi-select status list drawn from the tamper-token status dictionary. GetTransport converts
 * these into a TTamperTokensMaintenanceReportFilter and then lets the base class add its shared
 * settings through InitFilter. The public properties only pass through to the fields.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.TamperToken
{
    [Serializable()]
    [ClassVersion("1.1")]
    [Paging()]
    internal class BLTamperTokenFilter : BLReportBaseFilter
    {
        private BLDateTimeRange closeDate;
        private BLDateTimeRange expirationDate;
        private BLDateTimeRange obtainDate;
        [DictionarySelector("DYID_TAMPER_TOKEN_STATUS", true)]
        private ListSelector status;

        protected BLTamperTokenFilter(IServer server)
            : base(server)
        {
        }

        /// <summary>
        /// Deserialization constructor for this Serializable type; restoring the state is left to
        /// the base class.
        /// </summary>
        protected BLTamperTokenFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        protected BLTamperTokenFilter()
        {
        }

        public override object GetTransport()
        {
            // Each range and the status selection are converted on their own, and status becomes
            // an array of GUIDs.
            TTamperTokensMaintenanceReportFilter filter = new TTamperTokensMaintenanceReportFilter
            {
                closeDate = TLConverter.PrepareDateRange(closeDate, false),
                expirationDate = TLConverter.PrepareDateRange(expirationDate, false),
                obtainDate = TLConverter.PrepareDateRange(obtainDate, false),
                status = TLConverter.PrepareGUIDArray(status)
            };
            // Runs after the specific fields are set, adding the base filter settings to the same
            // transport object.
            InitFilter(filter);
            return filter;
        }

        [FilterCategory]
        [DisplayText("Close date")]
        public BLDateTimeRange CloseDate
        {
            get => closeDate;
            set => closeDate = value;
        }

        [FilterCategory]
        [DisplayText("Expiration date")]
        public BLDateTimeRange ExpirationDate
        {
            get => expirationDate;
            set => expirationDate = value;
        }

        [FilterCategory]
        [DisplayText("Obtain date")]
        public BLDateTimeRange ObtainDate
        {
            get => obtainDate;
            set => obtainDate = value;
        }

        [FilterCategory]
        [DisplayText("Status")]
        public ListSelector Status
        {
            get => status;
            set => status = value;
        }

        public override string[] GetOrderProperties()
        {
            // Order in the filter editor: the three dates, obtain date first, then status.
            return new[] {nameof(ObtainDate), nameof(ExpirationDate), nameof(CloseDate), nameof(Status)};
        }
    }
}
