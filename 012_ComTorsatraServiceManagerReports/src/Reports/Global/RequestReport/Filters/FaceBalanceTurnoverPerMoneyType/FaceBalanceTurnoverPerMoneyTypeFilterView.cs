using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.ViewReport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.FaceBalanceTurnoverPerMoneyType
{
    /// <summary>
    /// Read-only list of the face balance turnover filter a report was requested with: a month or
    /// a period, the currency and the faces.
    /// </summary>
    internal class FaceBalanceTurnoverPerMoneyTypeFilterView : BLBaseReportFilterView
    {
        private readonly bool isReportPeriod;
        private readonly string reportBy;
        private readonly string wallet;
        private readonly (bool, IReadOnlyList<string>)? faces;

        public FaceBalanceTurnoverPerMoneyTypeFilterView(TFaceBalanceTurnoverPerMoneyTypeFilterView transport, IServer server) : base(transport, server)
        {
            // A present period means the request was made by period; otherwise by the days of a
            // month.
            isReportPeriod = transport.period != null;
            reportBy = isReportPeriod ? FormatDateRange(transport.period) : FormatYearMonth(transport.year, transport.month);
            wallet = FormatWallet(transport.walletType);
            faces = FormatFaces(transport.faces, transport.allFaces);
        }

        public override IReadOnlyList<(string, object)> Properties =>
            new List<(string, object)>
            {
                (isReportPeriod ? "Report by period" : "Reporting month", reportBy),
                ("Currency", wallet),
                ("Face", faces),
            };
    }
}
