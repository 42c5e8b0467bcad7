/*
 * Row of tournament history: money amounts as TMoney, nullable start and finish dates, and int
 * counts of hands and seats.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPokerTournamentStatisticsHistory: TIdentifiableTransportObject
    {
        public TMoney buyInCost;
        public int entryNumber;
        public Nullable<DateTime> finishDate;
        public string gameName;
        public TGamer gamer;
        public int hands;
        public TMoney net;
        /// <summary>
        /// Stored as a TIntRange rather than as a single number.
        /// </summary>
        public TIntRange place;
        public int seats;
        public Nullable<DateTime> startDate;
        public TGuid[] tournamentAttributes;
        public TGuid tournamentId;
        public string tournamentName;
        public string[] tournamentTags;
        public TGuid tournamentType;
    }
}
