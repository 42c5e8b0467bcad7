using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Pvp Tournament Round History
    /// </summary>
    public class TPvpTournamentRoundHistory : TIdentifiableTransportObject
    {
        /// <summary>
        ///    End date
        /// </summary>
        public DateTime? endDate;
        /// <summary>
        ///    Frame number
        /// </summary>
        public long frameNumber;
        /// <summary>
        ///    MatchLength
        /// </summary>
        public int matchLength;
        /// <summary>
        ///    MatchName
        /// </summary>
        public string matchName;
        /// <summary>
        ///    Opponent
        /// </summary>
        public TGamer opponent;
        /// <summary>
        ///    Opponent score
        /// </summary>
        public int opponentScore;
        /// <summary>
        ///    Player
        /// </summary>
        public TGamer player;
        /// <summary>
        ///    Player score
        /// </summary>
        public int playerScore;
        /// <summary>
        ///    Start date
        /// </summary>
        public DateTime? startDate;
        /// <summary>
        ///    Tournament GUID
        /// </summary>
        public TGuid tournamentId;
    }
}
