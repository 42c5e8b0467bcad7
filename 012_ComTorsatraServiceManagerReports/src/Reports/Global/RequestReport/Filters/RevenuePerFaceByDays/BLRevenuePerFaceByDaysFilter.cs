/*
 * Holds the criteria for a revenue-per-face report broken down by days of one month: face,
 * operation types, general wallets and the reporting month. The public constructor loads the
 * operation-type list and the general wallet names for the given server. CreateTransport turns
 * these into a TRevenuePerFaceByDaysFilter, splitting the month into a GUID month and a year.
 * GetOrderProperties sets the order in which the properties are listed, and the attributes supply
 * labels, the month format, the required flag and a feature key.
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
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenuePerFaceByDays
{
    internal class BLRevenuePerFaceByDaysFilter : BLBaseRequestReportFilter
    {
        [DisplayText("Face")]
        public FaceFilter Face
        {
            get
            {
                return face;
            }
            set
            {
                face = value;
            }
        }

        [DisplayText("Operation type")]
        public ListSelector OperationTypes
        {
            get
            {
                return operationTypes;
            }
            set
            {
                operationTypes = value;
            }
        }

        [DisplayText("Currency")]
        [Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
        public MultiSelector<BLBaseGUID, string> WalletsSelector
        {
            get => walletsSelector;
            set
            {
                walletsSelector = value;
            }
        }

        [DisplayText("Reporting month")]
        [DisplayFormatString("MMMM yyyy")]
        [Required]
        public DateTime ReportPeriod
        {
            get =>
                yearMonthFilter.Date;
            set =>
                yearMonthFilter.Date = value;
        }

        public override WebDocPage WebDocPage
        {
            get
            {
                return WebDocPages.DOCS_URL_REQREPORTS_REVENUE_PER_FACE_BY_DAYS;
            }
        }

        private FaceFilter face;

        private ListSelector operationTypes;

        private MultiSelector<BLBaseGUID, string> walletsSelector;

        /// <summary>
        /// Only the public constructor creates this and the other fields, so ReportPeriod and
        /// CreateTransport need an instance built that way.
        /// </summary>
        private readonly YearMonthFilter yearMonthFilter;
        public BLRevenuePerFaceByDaysFilter(IServer server) : base(server)
        {
            face = new FaceFilter(server);

            // The operation-type choices come from a server-side list looked up by this
            // identifier.
            operationTypes = TLConverter.GetListSelector("DYID_REVENUE_PER_FACE_OPERATION_TYPE", server);

            yearMonthFilter = new YearMonthFilter();

            // Only wallets with the General attribute are offered, read through the per-server
            // session cache.
            var walletsList = SessionDataCache.Instance[server].GetWalletNames(WalletAttributes.General);
            walletsSelector = new MultiSelector<BLBaseGUID, string>(walletsList);
        }

        /// <summary>
        /// Creates none of the fields.
        /// </summary>
        protected BLRevenuePerFaceByDaysFilter() { }

        public override TReportFilter CreateTransport()
        {
            return new TRevenuePerFaceByDaysFilter
            {
                month = TLConverter.PrepareGuid(yearMonthFilter.Month),
                year = yearMonthFilter.Year,
                face = TLConverter.PrepareNetworkNamesArray(face),
                walletTypes = TLConverter.PrepareGUIDArray(walletsSelector),
                operationTypes = TLConverter.PrepareGUIDArray(operationTypes),
            };
        }

        /// <summary>
        /// The month comes first and Face last, which differs from the order the properties are
        /// declared in.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[]
            {
                nameof(ReportPeriod),
                nameof(WalletsSelector),
                nameof(OperationTypes),
                nameof(Face)
            };
        }
    }
}
