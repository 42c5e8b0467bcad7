/*
 * Exports one statistics report's data. ExportDataService exposes the report's name, period,
 * collected range and a display date format to the view model. ExportStatistics hands the chosen
 * range to a new StatisticsDownloader. The downloader builds a playerstats URL from the server
 * URL, session id, report id, formatted range and the current culture's separators, then opens it
 * with SystemHelpers.OpenUrl. The IServer passed in must be a ServerConnect, since the cast in the
 * constructor throws otherwise.
 */
using System;
using System.Globalization;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Helpers;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Statistics.ExportData
{
    internal class ExportDataService
    {
        private readonly BLBaseGUID statisticsGuid;
        private readonly ServerConnect server;

        public ExportDataService(BLReadOnlyDateTimeRange collectedDate, DatePeriod periodType, string statisticsName, BLBaseGUID statisticsGuid, IServer server)
        {
            StatisticsName = statisticsName;
            PeriodType = periodType;
            this.statisticsGuid = statisticsGuid;
            this.server = (ServerConnect)server;
            // Hourly statistics display hours and minutes; every other period displays the day
            // only.
            DateTimeFormat = PeriodType == DatePeriod.Hour ? "dd.MM.yyyy HH:mm" : "dd.MM.yyyy";
            CollectedDate = collectedDate;
        }

        public BLReadOnlyDateTimeRange CollectedDate { get; }

        public string DateTimeFormat { get; }

        public string StatisticsName { get; }

        public DatePeriod PeriodType { get; }

        public void ExportStatistics(DateTime fromDate, DateTime toDate)
        {
            var downloader = new StatisticsDownloader(statisticsGuid, fromDate, toDate, PeriodType, server);
            downloader.Download();
        }
    }

    internal class StatisticsDownloader
    {
        private readonly BLBaseGUID statisticsId;
        private readonly DateTime fromDate;
        private readonly DateTime toDate;
        private readonly DatePeriod periodType;
        private readonly ServerConnect server;

        public StatisticsDownloader(BLBaseGUID statisticsId, DateTime fromDate, DateTime toDate, DatePeriod periodType, ServerConnect server)
        {
            this.statisticsId = statisticsId;
            this.fromDate = fromDate;
            this.toDate = toDate;
            this.periodType = periodType;
            this.server = server;
        }

        public void Download()
        {
            // Year-first query format, with an underscore before the time for hourly periods. It
            // differs from the display format in DateTimeFormat.
            string format = periodType == DatePeriod.Hour ? "yyyy.MM.dd_HH:mm" : "yyyy.MM.dd";
            var from = fromDate.ToString(format);
            var to = toDate.ToString(format);
            var cultureInfo = CultureInfo.CurrentCulture;
            var textInfo = cultureInfo.TextInfo;
            var numberFormat = cultureInfo.NumberFormat;
            // Separators follow the current culture. For example, a culture with list separator
            // ';' and decimal separator ',' yields "&delimiter=;&decimal_separator=,".
            SystemHelpers.OpenUrl(server.Url + "/playerstats?sid=" + server.Admin.SessionId + "&stats_id=" + statisticsId.ToLongString() +
                                  "&from=" + from + "&to=" + to + "&delimiter=" + textInfo.ListSeparator + "&decimal_separator=" + numberFormat.NumberDecimalSeparator);
        }
    }
}
