/*
 * Formats a game balance for coins filter view into a reporting period and a currency once, in the
 * constructor, and Properties lists them under fixed labels.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.ViewReport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.GameBalanceForCoins
{
    /// <summary>
    /// Read-only list of the game balance for coins filter a report was requested with.
    /// </summary>
    internal class BLGameBalanceForCoinsFilterView : BLBaseReportFilterView
    {
        private readonly string reportPeriod;
        private readonly string wallet;

        /// <summary>
        /// Both values are strings from the base formatters; nothing else from the transport is
        /// kept.
        /// </summary>
        public BLGameBalanceForCoinsFilterView(TGameBalanceForCoinsFilterView transport, IServer server) : base(transport, server)
        {
            reportPeriod = FormatDateRange(transport.reportPeriod);
            wallet = FormatWallet(transport.wallet);
        }

        public override IReadOnlyList<(string, object)> Properties =>
            new List<(string, object)>
            {
                ("Reporting period", reportPeriod),
                ("Currency", wallet),
            };
    }
}
