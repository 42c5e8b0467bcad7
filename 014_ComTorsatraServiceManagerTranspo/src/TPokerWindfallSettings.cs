using System.Linq;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Windfall tournament settings
    /// </summary>
    public class TPokerWindfallSettings : TAbstractTournamentSettings
    {
        /// <summary>
        ///    GUID of a blind structure
        /// </summary>
        public TGuid blindId;
        /// <summary>
        ///    Bomb pot settings
        /// </summary>
        public TBombPotSettings bombPotSettings;
        /// <summary>
        ///    Fantasy timeout
        /// </summary>
        public long fantasyTimeout;
        /// <summary>
        ///    A type of bonus fantasy
        /// </summary>
        public TGuid fantasyType;
        /// <summary>
        ///    Time limit for choosing cards before starting the game after the first phase
        /// </summary>
        public long firstStreetTimeout;
        /// <summary>
        ///    Jackpot amount
        /// </summary>
        public TMoney jackpotAmount;
        /// <summary>
        ///    Time limit for choosing one card
        /// </summary>
        public long nextStreetTimeout;
        /// <summary>
        ///    GUID of point structure
        /// </summary>
        public TGuid pointsId;
        /// <summary>
        ///    A type of royalty
        /// </summary>
        public TGuid royaltyType;
        /// <summary>
        ///    A type of structure by which points are transfered to the tournament score
        /// </summary>
        public TGuid scoringType;
        /// <summary>
        ///    Minimum multiplier for show recent winners
        /// </summary>
        public int? showRecentWinnersMinMultiplier;
        /// <summary>
        ///    Total money taken to the jackpot
        /// </summary>
        public TMoney totalIn;
        /// <summary>
        ///    Total money taken from the jackpot
        /// </summary>
        public TMoney totalOut;
    }
}
