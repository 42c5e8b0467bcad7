/*
 * Holds the criteria for listing requested reports: request and completion date ranges, status and
 * report-type selections, and initiator filters. Each public property carries FilterCategory and
 * DisplayText attributes and wraps one private field. GetTransport copies the fields into a new
 * TRequestedReportsFilter, then hands that object to InitFilter so the base class can add its own
 * settings. GetOrderProperties gives the order of the five properties by name.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters.Initiator;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Report
{
    [ClassVersion("1.2")]
    [Serializable]
    [Paging]
    internal class BLRequestedReportsFilter : BLReportBaseFilter
    {
        BLDateTimeRange requested;

        /// <summary>
        /// Selected status IDs, offered from the "DYID_REQUESTED_REPORT_STATUS" dictionary;
        /// GetTransport sends them as a GUID array.
        /// </summary>
        [DictionarySelector("DYID_REQUESTED_REPORT_STATUS", true)]
        ListSelector status;

        BLDateTimeRange completed;

        /// <summary>
        /// Selected report-type IDs, offered from the "DYID_REQUESTED_REPORT_TYPE" dictionary; sent
        /// as a GUID array like status.
        /// </summary>
        [DictionarySelector("DYID_REQUESTED_REPORT_TYPE", true)]
        ListSelector reportType;

        InitiatorFilters initiatorFilters;

        /// <summary>
        /// Only the Admin, Player, Agent and Affiliate initiator types are offered for this filter.
        /// </summary>
        [FilterCategory]
        [DisplayText("Initiator")]
        [EditMaskString(EditMaskKeys.All)]
        [InitiatorTypes(InitiatorType.Admin, InitiatorType.Player, InitiatorType.Agent, InitiatorType.Affiliate)]
        public InitiatorFilters InitiatorFilters
        {
            get { return initiatorFilters; }
            set { initiatorFilters = value; }
        }

        [FilterCategory]
        [DisplayText("Complete date")]
        public BLDateTimeRange Completed
        {
            get { return completed; }
            set { completed = value; }
        }

        [FilterCategory]
        [DisplayText("Report type")]
        public ListSelector ReportType
        {
            get { return reportType; }
            set { reportType = value; }
        }

        [FilterCategory]
        [DisplayText("Request date")]
        public BLDateTimeRange Requested
        {
            get { return requested; }
            set { requested = value; }
        }

        [FilterCategory]
        [DisplayText("Status")]
        public ListSelector Status
        {
            get { return status; }
            set { status = value; }
        }

        protected BLRequestedReportsFilter(IServer server)
            : base(server)
        {
        }

        /// <remarks>Required for deserialization.</remarks>
        protected BLRequestedReportsFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        protected BLRequestedReportsFilter()
        {
        }

        /// <summary>
        /// The date ranges and selectors are read from the fields, while initiators are read
        /// through the property; both give the same value.
        /// </summary>
        public override object GetTransport()
        {
            TRequestedReportsFilter trRequestedReportsFilter = new TRequestedReportsFilter
            {
                initiators = ConvertInitiatorFilters(InitiatorFilters),
                completed = TLConverter.PrepareDateRange(completed, false),
                reportType = TLConverter.PrepareGUIDArray(reportType),
                requested = TLConverter.PrepareDateRange(requested, false),
                status = TLConverter.PrepareGUIDArray(status)
            };
            // InitFilter runs after the object initializer, on the same transport instance that is
            // returned.
            InitFilter(trRequestedReportsFilter);

            return trRequestedReportsFilter;
        }

        public override string[] GetOrderProperties()
        {
            // The strings match the public property names, not the field names, and set their
            // order: Requested first, Status last.
            return new[] { "Requested", "Completed", "ReportType", "InitiatorFilters", "Status"};
        }
    }
}
