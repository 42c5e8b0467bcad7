/*
 * Holds the tournament statistics filter as one of three ids: a tournament, a tournament setting
 * or a tournament series. Each setter first clears all three through Reset, so at most one id is
 * set at any time. CreateTransport passes all three to TLConverter.PrepareGuid to build the
 * TTournamentStatisticsFilter sent to the server.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.CreateReport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.TournamentStatistics
{
    internal class BLTournamentStatisticsFilter : BLBaseRequestReportFilter
    {
        private BLBaseGUID tournamentId;
        private BLBaseGUID tournamentSettingsId;
        private BLBaseGUID tournamentSeriesId;

        public BLTournamentStatisticsFilter(IServer server)
            : base(server)
        {
        }

        /// <summary>
        /// For example, SetTournamentSeriesId(b) followed by SetTournamentId(a) leaves only
        /// tournamentId = a, with the series id back to null.
        /// </summary>
        public void SetTournamentId(BLBaseGUID value)
        {
            Reset();
            tournamentId = value;
        }

        public void SetTournamentSettingsId(BLBaseGUID value)
        {
            Reset();
            tournamentSettingsId = value;
        }

        public void SetTournamentSeriesId(BLBaseGUID value)
        {
            Reset();
            tournamentSeriesId = value;
        }

        private void Reset()
        {
            tournamentId = null;
            tournamentSettingsId = null;
            tournamentSeriesId = null;
        }

        public override WebDocPage WebDocPage => WebDocPages.DOCS_URL_REQREPORTS_TOURNAMENT_STATISTICS;

        /// <summary>
        /// Ids that were never set, or were cleared, reach PrepareGuid as null.
        /// </summary>
        public override TReportFilter CreateTransport()
        {
            return new TTournamentStatisticsFilter
                   {
                       tournamentId = TLConverter.PrepareGuid(tournamentId)
                     , tournamentSettingsId = TLConverter.PrepareGuid(tournamentSettingsId)
                     , tournamentSeriesId = TLConverter.PrepareGuid(tournamentSeriesId)
                   };
        }
    }
}
