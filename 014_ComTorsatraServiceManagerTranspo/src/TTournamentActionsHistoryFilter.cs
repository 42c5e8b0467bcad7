/*
 * Filter for tournament-action history by date range, initiators, operation types, tournament
 * TGuids and player login or short id.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TTournamentActionsHistoryFilter : TBaseFilter
    {
        public TDateRange date;
        public TInitiatorFilter[] initiators;
        public TPlayerLogin login;
        public TGuid[] operationTypes;
        public TPlayerShortId shortId;
        public TGuid[] tournamentGuids;
    }
}
