/*
 * Holds the revenue per face request filter and turns it into a TRevenuePerFaceFilter transport.
 * The server constructor fills each selector from the server: general wallet names from the
 * session cache, operation types from a dictionary, and the faces. ReportBy starts on an empty
 * month range. CreateTransport sends the month bounds as a month GUID plus a year when MonthsRange
 * is set, and the report period otherwise. GetOrderProperties returns the four editable property
 * names in the order they are listed.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.CreateReport;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenuePerFace
{
    /// <summary>
    /// Filter for revenue per face by months: a month range or a date period, plus currency,
    /// operation type and face selections.
    /// </summary>
    internal class BLRevenuePerFaceFilter : BLBaseRequestReportFilter
    {
        [DisplayText("Report by")]
        public ReportBySelector ReportBy { get; set; }

        [DisplayText("Currency")]
        [Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
        public MultiSelector<BLBaseGUID, string> WalletsSelector { get; set; }

        [DisplayText("Operation type")]
        public ListSelector OperationTypes { get; set; }

        [DisplayText("Face")]
        public FaceFilter Face { get; set; }

        public override WebDocPage WebDocPage => WebDocPages.DOCS_URL_REQREPORTS_REVENUE_PER_FACE_BY_MONTHS;

        public BLRevenuePerFaceFilter(IServer server) : base(server)
        {
            // Starts in months mode with an empty range, while ReportPeriod stays null.
            ReportBy = new ReportBySelector { MonthsRange = new BLDateRange() };

            // Only wallets with the General attribute are offered, keyed by their GUID.
            var walletsList = SessionDataCache.Instance[server].GetWalletNames(WalletAttributes.General);
            WalletsSelector = new MultiSelector<BLBaseGUID, string>(walletsList);

            OperationTypes = TLConverter.GetListSelector("DYID_REVENUE_PER_FACE_OPERATION_TYPE", server);
            Face = new FaceFilter(server);
        }

        /// <summary>
        /// Leaves every property null, so CreateTransport cannot be used on such an instance.
        /// </summary>
        protected BLRevenuePerFaceFilter()
        {
        }

        public override TReportFilter CreateTransport()
        {
            var transport = new TRevenuePerFaceFilter();

            // MonthsRange decides the mode: set means months, null means the period. If both were
            // set, only the month range would be sent.
            var monthsRange = ReportBy.MonthsRange;
            if (monthsRange != null)
            {
                // Each bound is optional; an unset bound leaves its month and year fields of the
                // transport untouched.
                if (monthsRange.From.HasValue)
                {
                    // YearMonthFilter splits the date into a month key, sent as a GUID, and a
                    // separate year number.
                    var yearMonthFilter = new YearMonthFilter(monthsRange.From.Value);
                    transport.fromMonth = TLConverter.PrepareGuid(yearMonthFilter.Month);
                    transport.fromYear = yearMonthFilter.Year;
                }
                if (monthsRange.To.HasValue)
                {
                    var yearMonthFilter = new YearMonthFilter(monthsRange.To.Value);
                    transport.toMonth = TLConverter.PrepareGuid(yearMonthFilter.Month);
                    transport.toYear = yearMonthFilter.Year;
                }
            }
            else
            {
                // In period mode none of the four month fields are filled.
                transport.reportPeriod = TLConverter.PrepareDateRange(ReportBy.ReportPeriod);
            }

            // Face, wallet and operation type selections are converted the same way in both modes.
            transport.face = TLConverter.PrepareNetworkNamesArray(Face);
            transport.walletTypes = TLConverter.PrepareGUIDArray(WalletsSelector);
            transport.operationTypes = TLConverter.PrepareGUIDArray(OperationTypes);

            return transport;
        }

        public override string[] GetOrderProperties()
            => new[]
            {
                nameof(ReportBy),
                nameof(WalletsSelector),
                nameof(OperationTypes),
                nameof(Face)
            };
    }
}
