/*
 * Holds the top players request filter and converts it to a TTopPlayersFilter transport. The
 * server constructor builds the filter type selector, face filter, general wallet selector and an
 * empty month range. Players and IncludeAll are plain values. The visible columns are pushed in
 * separately through SetVisibleColumns, and CreateTransport reads them from there. CreateTransport
 * first copies the fixed fields in one initializer and then fills either the month bounds or the
 * report period.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.CreateReport;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenuePerFace;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.TopPlayers
{
    /// <summary>
    /// Filter for the top players report: what the players are ranked by, how many are listed,
    /// the wallet, the faces, the period and the columns the report shows. Edited by
    /// TopPlayersFilterControl through TopPlayersFilterPresenter.
    /// </summary>
    internal class BLTopPlayersFilter : BLBaseRequestReportFilter, IPlayerVisibleColumnsFilter
    {
        /// <summary>
        /// Null until SetVisibleColumns is called; CreateTransport passes whatever is stored at
        /// that moment.
        /// </summary>
        private ICollection<BLBaseGUID> visibleColumns;

        public BLTopPlayersFilter(IServer server) : base(server)
        {
            FilterType = TLConverter.GetTypesSelector(DictionariesEnum.DYID_TOP_PLAYERS_FILTER_TYPE, server);
            Face = new FaceFilter(server);
            Wallet = new WalletSelector(WalletAttributes.General, server);
            // Starts in months mode with an empty range and a null ReportPeriod.
            ReportBy = new ReportBySelector { MonthsRange = new BLDateRange() };
        }

        /// <summary>
        /// FilterType, Face and Wallet are get-only, so they can be set only by the server
        /// constructor and stay null here.
        /// </summary>
        protected BLTopPlayersFilter()
        {
        }

        /// <summary>
        /// Get-only: the selector object is fixed and only its selection changes.
        /// </summary>
        public TypesSelector FilterType { get; }

        public FaceFilter Face { get; }

        public WalletSelector Wallet { get; }

        /// <summary>
        /// Settable, unlike the three selectors above, so the whole ReportBySelector can be
        /// replaced.
        /// </summary>
        public ReportBySelector ReportBy { get; set; }

        /// <summary>
        /// How many players the report lists.
        /// </summary>
        public int Players { get; set; }

        /// <summary>
        /// True when all operations count, converted to the chosen wallet; false when only the
        /// operations made in that wallet count.
        /// </summary>
        public bool IncludeAll { get; set; }

        public override WebDocPage WebDocPage => WebDocPages.DOCS_URL_REQREPORTS_TOP_PLAYERS;

        /// <summary>
        /// Stores the reference as given, so changes made to that collection later show up in the
        /// next CreateTransport.
        /// </summary>
        public void SetVisibleColumns(ICollection<BLBaseGUID> visibleColumns)
        {
            this.visibleColumns = visibleColumns;
        }

        public override TReportFilter CreateTransport()
        {
            // Players is sent as is; nothing here checks it for zero or a negative value.
            var transport = new TTopPlayersFilter
            {
                countPlayers = Players,
                faces = TLConverter.PrepareNetworkNamesArray(Face),
                filterType = TLConverter.PrepareSelected(FilterType),
                includeAll = IncludeAll,
                visibleColumns = TLConverter.PrepareGUIDArray(visibleColumns),
                wallet = TLConverter.PrepareGuid(Wallet.SelectedWalletId)
            };

            // MonthsRange decides the mode: set means months, null means the report period. Only
            // one of the two is sent.
            var monthsRange = ReportBy.MonthsRange;
            if (monthsRange != null)
            {
                // An unset bound leaves its month and year fields of the transport untouched.
                if (monthsRange.From.HasValue)
                {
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
                transport.reportPeriod = TLConverter.PrepareDateRange(ReportBy.ReportPeriod);
            }

            return transport;
        }
    }
}
