/*
 * Turns a TRevenuePerFaceFilterView transport into caption and value rows for display. All
 * formatting is done once in the constructor with the base class helpers, and Properties only
 * pairs the stored values with their captions.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.ViewReport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenuePerFace
{
    /// <summary>
    /// Read-only list of the revenue per face filter a report was requested with; labels follow
    /// the DisplayText of BLRevenuePerFaceFilter.
    /// </summary>
    internal class BLRevenuePerFaceFilterView : BLBaseReportFilterView
    {
        private readonly bool isReportPeriod;
        private readonly string reportBy;
        /// <summary>
        /// Each list value is built from the selected items together with the matching all-flag of
        /// the transport.
        /// </summary>
        private readonly (bool, IReadOnlyList<string>)? wallets;
        private readonly (bool, IReadOnlyList<string>)? operationTypes;
        private readonly (bool, IReadOnlyList<string>)? face;

        public BLRevenuePerFaceFilterView(TRevenuePerFaceFilterView transport, IServer server) : base(transport, server)
        {
            // A non-null reportPeriod means the report was requested by date period; this flag
            // picks the caption of the first row.
            isReportPeriod = transport.reportPeriod != null;
            reportBy = FormatReportBy(transport.fromMonth, transport.fromYear, transport.toMonth, transport.toYear, transport.reportPeriod);
            wallets = FormatWallets(transport.walletTypes, transport.allWalletTypes);
            operationTypes = FormatArray(transport.operationTypes, transport.allOperationTypes);
            face = FormatFaces(transport.face, transport.allFaces);
        }

        /// <summary>
        /// A new list is built on each read; its order is the order of the rows on screen.
        /// </summary>
        public override IReadOnlyList<(string, object)> Properties =>
            new List<(string, object)>
            {
                (GetReportByCaption(isReportPeriod), reportBy),
                ("Currency", wallets),
                ("Operation type", operationTypes),
                ("Face", face),
            };
    }
}
