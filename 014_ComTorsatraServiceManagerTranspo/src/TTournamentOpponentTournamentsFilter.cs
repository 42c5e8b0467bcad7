/*
 * Tournament filter by period, game and tournament names, series, settings and tournament ids,
 * tags and attribute states.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TTournamentOpponentTournamentsFilter: TBaseFilter
    {
        public TAttributeState[] attributes;
        public string[] gameNames;
        public TDateRange period;
        public string seriesName;
        public TGuid[] settingsIds;
        public string[] tags;
        public TGuid[] tournamentIds;
        public string tournamentName;
    }
}
