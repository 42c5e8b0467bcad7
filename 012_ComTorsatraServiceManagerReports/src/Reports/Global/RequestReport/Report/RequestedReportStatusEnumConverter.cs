/*
 * Maps each RequestedReportStatus value to the GUID that the given BLRequestedReportStatuses holds
 * for it. The dictionary is handed to the GuidEnumConverter base. Canceled, Completed, Error and
 * Processing are the four statuses mapped, and their GUID values are read when the converter is
 * built.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Report
{
    internal class RequestedReportStatusEnumConverter : GuidEnumConverter<RequestedReportStatus>
    {
        public RequestedReportStatusEnumConverter(BLRequestedReportStatuses requestedReportStatuses) : base(new Dictionary<RequestedReportStatus, BLBaseGUID>
        {
            [RequestedReportStatus.Canceled] = requestedReportStatuses.Canceled,
            [RequestedReportStatus.Completed] = requestedReportStatuses.Completed,
            [RequestedReportStatus.Error] = requestedReportStatuses.Error,
            [RequestedReportStatus.Processing] = requestedReportStatuses.Processing
        })
        {
        }
    }
}
