/*
 * Filter for opponent pairs by a range of games played, period, player identity, and arrays of
 * suspicions, tournament types and wallet types.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TTournamentOpponentStatisticsFilter: TBaseFilter
    {
        public TLongRange gamesNumber;
        public TGamerNickname nickname;
        public TDateRange period;
        public TGamerLogin playerLogin;
        public TGamerShortId shortId;
        public TGuid[] suspicions;
        public TGuid[] tournamentType;
        public TGuid[] walletType;
    }
}
