/*
 * Formats a players balance turnover per face view into labelled display values. The constructor
 * reads the period, faces and currencies from the transport once. Properties returns them in the
 * order the filter lists them.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.ViewReport;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.PlayersBalanceTurnoverPerFace
{
    internal class BLPlayersBalanceTurnoverPerFaceFilterView : BLBaseReportFilterView
    {
        private readonly string reportingPeriod;
        private readonly (bool all, IReadOnlyList<string> data)? faces;
        private readonly (bool all, IReadOnlyList<string> data)? currencies;

        /// <summary>
        /// Each read gives a fresh list, so a caller can change it without touching the view.
        /// </summary>
        public override IReadOnlyList<(string, object)> Properties
            => new List<(string, object)>
            {
                ("Reporting period", reportingPeriod),
                ("Faces", faces),
                ("Currencies", currencies)
            };

        public BLPlayersBalanceTurnoverPerFaceFilterView(TPlayersBalanceTurnoverPerFaceFilterView transport, IServer server) : base(transport, server)
        {
            this.reportingPeriod = FormatDateRange(transport.reportintPeriod);
            this.faces = FormatFaces(transport.face, transport.allFaces);
            // Wallet GUIDs are resolved to names along with the all flag, which mirrors the
            // External-wallet selector on the filter side.
            this.currencies = FormatWallets(transport.currencies, transport.allCurrencies);
        }
    }
}
