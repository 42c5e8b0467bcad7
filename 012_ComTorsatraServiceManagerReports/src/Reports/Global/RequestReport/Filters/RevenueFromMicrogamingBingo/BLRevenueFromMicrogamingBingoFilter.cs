/*
 * Holds the inputs for the revenue report on two remote systems: the remote system selection and a
 * reporting period. The server constructor looks up exactly two systems, by the names held in the
 * constants, in the session's remote systems configuration, and offers only those two.
 * CreateTransport sends the chosen system GUIDs and the period. GetOrderProperties lists the
 * period first.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.CreateReport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenueFromMicrogamingBingo
{
    internal class BLRevenueFromMicrogamingBingoFilter : BLBaseRequestReportFilter
    {
        /// <summary>
        /// These must equal the stored system names exactly, because the lookup below compares them
        /// with == and so is case-sensitive.
        /// </summary>
        private const string MICROGAMING_BINGOHALLEN = "microgaming_bingohallen";
        private const string MICROGAMING_HYGGEBINGO = "microgaming_Hyggebingo";

        public override WebDocPage WebDocPage
            => WebDocPages.DOCS_URL_REQREPORTS_REVENUE_FROM_MICROGAMING_BINGO_REPORT;
        /// <summary>
        /// List of remote system's names that provide microgaming bingo games.
        /// </summary>
        [DisplayText("Remote system")]
        public MultiSelector<BLBaseGUID, string> RemoteSystems { get; set; }

        /// <summary>
        /// Reporting period.
        /// </summary>
        [DisplayText("Reporting period")]
        public BLDateTimeRange ReportPeriod { get; set; }

        public BLRevenueFromMicrogamingBingoFilter(IServer server):base(server)
        {
            var allSystems = SessionDataCache.Instance[server].RemoteSystemsConfig.RemoteSystemNames;
            var microGamingSystems = new Dictionary<BLBaseGUID, string>();
            // Single throws InvalidOperationException if no system has this name or if more than
            // one does, so constructing the filter fails unless the name is unique.
            var bingoHallen = allSystems.Single(system => system.Value == MICROGAMING_BINGOHALLEN);
            // Dictionary.Add throws if both lookups return the same key.
            microGamingSystems.Add(bingoHallen.Key,bingoHallen.Value);
            var hyggeBingo = allSystems.Single(system => system.Value == MICROGAMING_HYGGEBINGO);
            microGamingSystems.Add(hyggeBingo.Key, hyggeBingo.Value);
            this.RemoteSystems = new MultiSelector<BLBaseGUID, string>(microGamingSystems);

            this.ReportPeriod = new BLDateTimeRange();
        }

        /// <summary>
        /// This constructor leaves RemoteSystems and ReportPeriod null.
        /// </summary>
        protected BLRevenueFromMicrogamingBingoFilter() { }

        public override TReportFilter CreateTransport()
        {
            var transport = new TRevenueFromMicrogamingBingoFilter
            {
                reportingPeriod = TLConverter.PrepareDateRange(this.ReportPeriod,false),
                remoteSystemIds = TLConverter.PrepareGUIDArray(this.RemoteSystems)
            };
            return transport;
        }

        public override string[] GetOrderProperties() 
			=> new[] {nameof(ReportPeriod), nameof(RemoteSystems)};
    }
}
