/*
 * Wraps one registration candidate for a poker tournament and derives registration flags and a
 * status text from the entry counts, the entry type GUID and the registered flag. The entry type
 * is compared with the server's tournament entry type constants, taken from the session cache. The
 * status text is computed once in the constructor, while the flag properties are evaluated on each
 * read.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Players
{
    class BLPokerTournamentRegistrationCandidate
    {
        /// <summary>
        /// Entry type constants of the server session. The flag properties compare entryType
        /// against their SingleEntry, MultiEntry and ReEntry values.
        /// </summary>
        private readonly BLTournamentEntryType entryTypeConsts;
        private readonly Money cash;
        private readonly Money compPoints;
        private readonly Money tournamentMoney;
        private readonly Money bonus;
        private readonly BLUser player;
        private readonly BLPlayerLevelName playerLevel;
        private readonly bool registered;
        private readonly BLBaseGUID entryType;
        private readonly string playerRegistrationState;
        private readonly int maxEntries;
        private readonly int currentEntries;

        public BLPokerTournamentRegistrationCandidate(TPokerTournamentRegistrationCandidate candidate, IServer server)
        {
            entryTypeConsts = SessionDataCache.Instance[server].Constants.TournamentEntryType;
            cash = TLConverter.GetMoney(candidate.cash);
            CashSource = TLConverter.GetMoney(candidate.cashSource);
            CashSourceWallet = TLConverterBase.GetBaseGUID(candidate.cashSourceWallet);
            bonus = TLConverter.GetMoney(candidate.bonus);
            compPoints = TLConverter.GetMoney(candidate.compPoints);
            tournamentMoney = TLConverter.GetMoney(candidate.tournamentMoney);
            player = TLConverter.GetUser(candidate.player, server);
            registered = candidate.registered;
            entryType = TLConverterBase.GetBaseGUID(candidate.entryType);
            HasTicket = candidate.hasTicket;
            maxEntries = candidate.maxEntries;
            currentEntries = candidate.entries;
            // Must stay after the assignments of entryTypeConsts, registered, entryType,
            // currentEntries and maxEntries. GetPlayerRegistrationState reads all of them, partly
            // through ReRegistrationEnabled.
            playerRegistrationState = GetPlayerRegistrationState();
            TicketStartingStack = TLConverter.GetDecimal(candidate.ticketStartingStack);
            // The player level is optional; with no level name in the transport, PlayerLevel stays
            // null.
            if (candidate.playerLevelName != null)
            {
                playerLevel = new BLPlayerLevelName(candidate.playerLevelName);
            }
        }

        public Money Cash
        {
            get { return cash; }
        }

        public Money CashSource { get; }

        public BLBaseGUID CashSourceWallet { get; }

        public Money CompPoints
        {
            get { return compPoints; }
        }

        public Money TournamentMoney
        {
            get { return tournamentMoney; }
        }

        public BLUser Player
        {
            get { return player; }
        }

        private bool Registered
        {
            get { return registered; }
        }

        public Money Bonus
        {
            get { return bonus; }
        }


        public bool HasTicket { get; }

        public decimal? TicketStartingStack { get; }

        public BLPlayerLevelName PlayerLevel
        {
            get { return playerLevel; }
        }

        /// <summary>
        /// UserName and Face both read from player, so they need GetUser to have returned a user.
        /// </summary>
        public string UserName
        {
            get { return player.LongName; }
        }

        public string Face
        {
            get { return player.Face; }
        }

        public int MaxEntries
        {
            get { return maxEntries; }
        }

        public int CurrentEntries
        {
            get { return currentEntries; }
        }

        public string PlayerRegistrationsState
        {
            get { return playerRegistrationState; }
        }

        public bool RegistrationDisallowed
        {
            get
            {
                // Reaching the entry limit blocks registration for every entry type. Otherwise
                // only an already registered player is blocked, unless the entry type is
                // MultiEntry. Example: maxEntries 3, currentEntries 1, registered, ReEntry gives
                // true; the same case with MultiEntry gives false.
                if (CurrentEntries == MaxEntries)
                {
                    return true;
                }

                return Registered && !entryType.Equals(entryTypeConsts.MultiEntry);
            }
        }

        public bool ReRegistrationIsOver
        {
            // True only when all allowed entries are used and the entry type is not SingleEntry,
            // for example 3 of 3 on ReEntry or MultiEntry.
            get { return (currentEntries == maxEntries && !entryType.Equals(entryTypeConsts.SingleEntry)); }
        }

        public bool ReRegistrationEnabled
        {
            get { return (currentEntries > 0 && !entryType.Equals(entryTypeConsts.SingleEntry)); }
        }

        public bool StillPlaying
        {
            get { return (currentEntries > 0 && entryType.Equals(entryTypeConsts.ReEntry) && Registered); }
        }

        public bool RegisteredInSingleTour
        {
            get { return (currentEntries > 0 && entryType.Equals(entryTypeConsts.SingleEntry)); }
        }

        /// <summary>
        /// Builds the text exposed as PlayerRegistrationsState. ReEntry, registered, 2 of 3 gives
        /// "Player is still playing 2 of 3 entries". MultiEntry with 2 of 3 gives "registered 2 of
        /// 3 entries". SingleEntry with 1 entry gives "registered". No entries gives null.
        /// </summary>
        private string GetPlayerRegistrationState()
        {
            if (ReRegistrationEnabled)
            {
                if (registered && entryType.Equals(entryTypeConsts.ReEntry))
                {
                    return string.Format("Player is still playing {0} of {1} entries", currentEntries, maxEntries);
                }
                else
                {
                    return string.Format("registered {0} of {1} entries", currentEntries, maxEntries);
                }
            }
            else
            {
                // Reached for SingleEntry or when there are no entries. Only exactly one entry
                // produces text here.
                if (currentEntries == 1)
                {
                    return "registered";
                }
            }
            return null;
        }
    }
}
