using System;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.FaceBalanceTurnoverPerMoneyType
{
    /// <summary>
    /// What a report is requested by: the days of one month or a date period. The editor keeps one
    /// of them and sets the other to null.
    /// </summary>
    internal class ReportByDaysOrPeriodSelector
    {
        public DateTime? Month { get; set; }

        public BLDateTimeRange ReportPeriod { get; set; }
    }
}
