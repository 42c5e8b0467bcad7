/*
 * Turns a transport-layer view of the per-face-by-days filter back into labelled values for
 * display. The constructor formats each transport field once, passing each list together with its
 * matching "all" flag. Properties then pairs those strings and tuples with labels in a fixed
 * order.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.ViewReport;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenuePerFaceByDays
{
    internal class BLRevenuePerFaceByDaysFilterView : BLBaseReportFilterView
    {
        public BLRevenuePerFaceByDaysFilterView(TRevenuePerFaceByDaysFilterView transport, IServer server) : base(transport, server)
        {
            // Year and month are merged into one display string.
            yearMonthFilter = FormatYearMonth(transport.year, transport.month);
            wallets = FormatWallets(transport.walletTypes, transport.allWalletTypes);
            operationTypes = FormatArray(transport.operationTypes, transport.allOperationTypes);
            face = FormatFaces(transport.face, transport.allFaces);
        }

        /// <summary>
        /// A new list is built on each read; the labels match the DisplayText attributes on the
        /// filter.
        /// </summary>
        public override IReadOnlyList<(string Name, object Value)> Properties =>
        new List<(string, object)>
            {
                ("Reporting month", yearMonthFilter),
                ("Currency", wallets),
                ("Operation type", operationTypes),
                ("Face", face),
            };

        private readonly (bool, IReadOnlyList<string>)? face;
        private readonly (bool, IReadOnlyList<string>)? operationTypes;
        private readonly (bool, IReadOnlyList<string>)? wallets;

        private readonly string yearMonthFilter;
    }
}
