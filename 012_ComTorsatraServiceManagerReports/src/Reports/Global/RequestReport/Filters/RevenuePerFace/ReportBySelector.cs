using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenuePerFace
{
    /// <summary>
    /// What a report is requested by: a range of months or a date period. The editor keeps one of
    /// them and sets the other to null.
    /// </summary>
    internal class ReportBySelector
    {
        public BLDateRange MonthsRange { get; set; }

        public BLDateTimeRange ReportPeriod { get; set; }
    }
}
