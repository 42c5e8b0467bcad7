using System.Linq;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Poker tournament registration candidate
    /// </summary>
    public class TPokerTournamentRegistrationCandidate : TBaseTransportObject
    {
        /// <summary>
        ///    Amount of bonus TournamentMoney
        /// </summary>
        public TMoney bonus;
        /// <summary>
        ///    Amount of buyIn in cash
        /// </summary>
        public TMoney cash;
        /// <summary>
        ///    Amount of cash that can be used for registration at all
        /// </summary>
        public TMoney cashSource;
        /// <summary>
        ///    Wallet from where you can take cash for registration
        /// </summary>
        public TGuid cashSourceWallet;
        /// <summary>
        ///    Amount of buyIn in compensation points
        /// </summary>
        public TMoney compPoints;
        /// <summary>
        ///    Total number of entries
        /// </summary>
        public int entries;
        /// <summary>
        ///    Entry type in the structure
        /// </summary>
        public TGuid entryType;
        /// <summary>
        ///    Whether the player has at least one ticket for entry to tournament
        /// </summary>
        public bool hasTicket;
        /// <summary>
        ///    maxEntries
        /// </summary>
        public int maxEntries;
        /// <summary>
        ///    Player to be registered
        /// </summary>
        public TUser player;
        /// <summary>
        ///    Name of the player's level in the bonus structure
        /// </summary>
        public TPlayerLevelName playerLevelName;
        /// <summary>
        ///    Flag, whether player is already registered
        /// </summary>
        public bool registered;
        /// <summary>
        ///    Starting stack for registration with a ticket
        /// </summary>
        public TDecimal ticketStartingStack;
        /// <summary>
        ///    Amount of tournament ticket for entry
        /// </summary>
        public TMoney tournamentMoney;
    }
}
