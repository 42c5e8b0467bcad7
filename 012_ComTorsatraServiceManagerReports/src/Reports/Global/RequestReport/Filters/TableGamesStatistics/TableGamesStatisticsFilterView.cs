/*
 * Formats a TTableGamesStatisticsFilterView transport into display rows. The constructor converts
 * the period, dates, game names, high stake range and table attributes once. FormatAttributes
 * shows each attribute that has its enabled flag set as the attribute name followed by ": Yes" or
 * ": No".
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.ViewReport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.TableGamesStatistics
{
    /// <summary>
    /// Read-only list of the table games statistics filter a report was requested with. Each
    /// table attribute is shown with its state.
    /// </summary>
    internal class TableGamesStatisticsFilterView : BLBaseReportFilterView
    {
        private readonly string reportPeriod;
        private readonly string datePeriod;
        private readonly (bool, IReadOnlyList<string>)? gameNames;
        private readonly string highStake;
        private readonly (bool, IReadOnlyList<string>)? attributes;

        public TableGamesStatisticsFilterView(TTableGamesStatisticsFilterView transport, IServer server) : base(transport, server)
        {
            reportPeriod = FormatDictionary("DYID_TABLE_GAMES_STATISTICS_PERIOD", transport.reportPeriod);
            datePeriod = FormatDateRange(transport.datePeriod);
            // A null gameNames array gives a null row value instead of being formatted.
            gameNames = transport.gameNames == null ? null : FormatArray(transport.gameNames, false);
            highStake = FormatDecimalRange(transport.highStake);
            attributes = FormatAttributes(transport.attributes);
        }

        public override IReadOnlyList<(string, object)> Properties =>
            new List<(string, object)>
            {
                ("Report period", reportPeriod),
                ("Date period", datePeriod),
                ("Games", gameNames),
                ("High stake", highStake),
                ("Attributes", attributes),
            };

        private (bool, IReadOnlyList<string>)? FormatAttributes(TAttributeState[] states)
        {
            // States whose enabled flag is null are dropped. For example, an attribute with
            // enabled true becomes its dictionary name plus ": Yes".
            var names = states?.Where(state => state.enabled.HasValue)
                .Select(state => FormatDictionary("DYID_POKER_TABLE_ATTRIBUTES", state.attribute) + ": " + (state.enabled.Value ? "Yes" : "No"))
                .ToList();
            // A null array, or one where no state has a flag, gives null rather than an empty
            // list.
            if (names == null || !names.Any())
            {
                return null;
            }
            // The flag is always false here, the same value that is passed for game names.
            return (false, names);
        }
    }
}
