/*
 * Formats a TTopPlayersFilterView transport into captioned rows and exposes the visible column ids
 * separately through IPlayerVisibleColumnsFilterView instead of as a row. Every value is computed
 * once in the constructor.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.ViewReport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.TopPlayers
{
    /// <summary>
    /// Read-only list of the top players filter a report was requested with; the visible columns
    /// are listed apart by the details form.
    /// </summary>
    internal class BLTopPlayersFilterView : BLBaseReportFilterView, IPlayerVisibleColumnsFilterView
    {
        private readonly bool isReportPeriod;
        private readonly string reportBy;
        private readonly string filterType;
        private readonly string countPlayers;
        private readonly string wallet;
        private readonly string includeAll;
        private readonly (bool, IReadOnlyList<string>)? faces;

        public BLTopPlayersFilterView(TTopPlayersFilterView transport, IServer server) : base(transport, server)
        {
            // In this view transport the period field is named reportingPeriod; if it is non-null,
            // the period caption is used for the first row.
            isReportPeriod = transport.reportingPeriod != null;
            reportBy = FormatReportBy(transport.fromMonth, transport.fromYear, transport.toMonth, transport.toYear, transport.reportingPeriod);
            filterType = FormatDictionary(DictionariesEnum.DYID_TOP_PLAYERS_FILTER_TYPE, transport.filterType);
            // The count is shown as plain digits, for example "50".
            countPlayers = transport.countPlayers.ToString();
            wallet = FormatWallet(transport.wallet);
            // "Yes" and "No" are the labels for the includeAll flag.
            includeAll = FormatBool("Yes", "No", transport.includeAll);
            faces = FormatFaces(transport.faces, transport.allFaces);
            // The ids are kept as a list for the details form rather than as a display row.
            VisibleColumnIds = TLConverterBase.GetGUIDsList(transport.visibleColumns);
        }

        public IReadOnlyList<BLBaseGUID> VisibleColumnIds { get; }

        /// <summary>
        /// Visible columns are left out of these rows on purpose, since VisibleColumnIds carries
        /// them.
        /// </summary>
        public override IReadOnlyList<(string, object)> Properties =>
            new List<(string, object)>
            {
                (GetReportByCaption(isReportPeriod), reportBy),
                ("Filter type", filterType),
                ("Players", countPlayers),
                ("Currency", wallet),
                ("Include all operations", includeAll),
                ("Face", faces),
            };
    }
}
