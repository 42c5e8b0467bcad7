using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Poker tournament Tables
    /// </summary>
    public class TPokerTournamentTable : TIdentifiableTransportObject
    {
        /// <summary>
        ///    Finish date
        /// </summary>
        public DateTime? finishDate;
        /// <summary>
        ///    Hands played
        /// </summary>
        public long hands;
        /// <summary>
        ///    Table name
        /// </summary>
        public string name;
        /// <summary>
        ///    Start date
        /// </summary>
        public DateTime? startDate;
        /// <summary>
        ///    Tournament
        /// </summary>
        public TTournament tournament;
    }
}
