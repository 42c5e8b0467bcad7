/*
 * Tournament totals for one side: money values as TMoney, nullable counts of games and
 * in-the-money finishes, itm and roi as TDecimal, favourite games and notes.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TTournamentPlayerStatistics: TBaseTransportObject
    {
        public TMoney averageBuyIn;
        public TMoney contribution;
        public TOpponentFavoriteGame[] favoriteGames;
        public TMoney fee;
        public Nullable<long> gamesNumber;
        public TDecimal itm;
        public Nullable<long> itmNumber;
        public TMoney net;
        public TPlayerNotes notes;
        public TMoney prize;
        public TDecimal roi;
    }
}
