/*
 * Statuses of a requested report with fixed values in alphabetical order: Canceled 0, Completed 1,
 * Error 2 and Processing 3. Canceled is therefore the default of an unset value.
 */
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Report
{
    internal enum RequestedReportStatus
    {
        [EnumDescription("RequestedReportStatus_Canceled")]
        //Отменен
        Canceled = 0,
        [EnumDescription("RequestedReportStatus_Completed")]
        //Готов
        Completed = 1,
        [EnumDescription("RequestedReportStatus_Error")]
        //Ошибка
        Error = 2,
        [EnumDescription("RequestedReportStatus_Processing")]
        //В обработке
        Processing = 3,
    }
}
