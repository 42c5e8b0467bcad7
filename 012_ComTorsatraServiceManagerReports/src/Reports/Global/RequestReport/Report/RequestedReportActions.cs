/*
 * Four actions on selected requested reports: delete, cancel, and download as CSV or XLS. Each
 * names its permission string and caption; CheckState lets cancel run only while a report is
 * Processing and download only once it is Completed. Delete and cancel send asynchronous server
 * calls tagged with BLRequestedReport, while download opens a built URL.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Report
{
    /// <summary>
    /// Deletes the selected requested reports after a confirmation; one call takes every id.
    /// </summary>
    internal class DeleteRequestedReportAction : MultiSelectionReportAction
    {
        protected override string Permission => "Delete requested report";

        public override string GetCaption() => "Delete";

        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            // The question names the selection count, e.g. three reports give "Delete 3 requested
            // report(s)?"; any answer but Yes returns before a call is made.
            if ($"Delete {selectedObjects.Count} requested report(s)?".ShowQuestionMessage() != DialogResult.Yes)
            {
                return;
            }
            // All selected ids go as base GUIDs into one array, so a single
            // DELETE_REQUESTED_REPORTS call covers the whole selection.
            var ids = selectedObjects.Select(report => report.Guid.GetBase()).ToList();
            SimplifiedServiceCall.AsyncCall(MethodIdCM.DELETE_REQUESTED_REPORTS, server,
                new object[] { TLConverter.PrepareGUIDArray(ids) }, typeof(BLRequestedReport));
        }
    }

    /// <summary>
    /// Cancels the selected requested report while the server is still processing it.
    /// </summary>
    internal class CancelRequestedAction : SingleSelectionAction
    {
        protected override string Permission => "Cancel report request";

        public override string GetCaption() => "Cancel";

        protected override bool CheckState(BLBase selectedObject)
        {
            // The cast assumes the selection is a BLRequestedReport.
            return ((BLRequestedReport)selectedObject).Status == RequestedReportStatus.Processing;
        }

        protected override void Execute(BLBase selectedObject)
        {
            SimplifiedServiceCall.AsyncCall(MethodIdCM.CANCEL_REQUESTED_REPORT, selectedObject.Server,
                new object[] { selectedObject.Guid.GetBase() }, typeof(BLRequestedReport));
        }
    }

    /// <summary>
    /// Downloads a completed requested report in one format. As with the statistics export, the
    /// browser fetches the file from the server with the admin session.
    /// </summary>
    internal abstract class DownloadRequestedReportAction : SingleSelectionAction
    {
        protected override string Permission => "Requested report export data";

        /// <summary>
        /// Each subclass supplies the value of the URL's format parameter.
        /// </summary>
        protected abstract string Format { get; }

        protected override bool CheckState(BLBase selectedObject)
        {
            return ((BLRequestedReport)selectedObject).Status == RequestedReportStatus.Completed;
        }

        protected override void Execute(BLBase selectedObject)
        {
            // The cast to ServerConnect gives access to the server's Url and the admin session id.
            var server = (ServerConnect)selectedObject.Server;
            // With the CSV subclass this yields server.Url +
            // "/requestedreport?sid=<session>&report_id=<id as long string>&format=csv".
            SystemHelpers.OpenUrl(server.Url + "/requestedreport?sid=" + server.Admin.SessionId + "&report_id=" +
                                  selectedObject.Guid.GetBase().ToLongString() + "&format=" + Format);
        }
    }

    internal class DownloadAsCsvRequestedReportAction : DownloadRequestedReportAction
    {
        public override string GetCaption() => "Download as CSV";

        protected override string Format => "csv";
    }

    internal class DownloadXlsRequestedReportAction : DownloadRequestedReportAction
    {
        public override string GetCaption() => "Download as XLS";

        protected override string Format => "xls";
    }
}
