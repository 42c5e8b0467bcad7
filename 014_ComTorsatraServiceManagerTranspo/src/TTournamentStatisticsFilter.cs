/*
 * Picks the tournament, series and settings whose statistics are reported, each by guid.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TTournamentStatisticsFilter
        : TReportFilter
    {
        public TGuid tournamentId;
        public TGuid tournamentSeriesId;
        public TGuid tournamentSettingsId;
    }
}
