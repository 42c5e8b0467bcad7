/*
 * Full setup of a table group: stakes, ante, boot, cap and buy-in bounds, limits on seats and
 * entries, open-table bounds, timeouts and time banks as longs, access and reconnection rules by
 * TGuid with names, a rake structure, a jackpot link, localized names, tags, and nested
 * bombPotSettings and teenPattiGameParams.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPokerTableGroupSettings : TIdentifiableTransportObject
    {
        public TGuid accessRule;
        public string accessRuleName;
        /// <summary>
        /// The timeout and time bank fields are longs with no unit in their names, so the unit has
        /// to match whatever the reading side expects.
        /// </summary>
        public long actionTimeout;
        public bool active;
        public long additionalTimeBank;
        public TDecimal allInCashoutFee;
        public TMoney ante;
        public bool anteForAllMixedGames;
        public TGuid[] attributes;
        public TGuid blindPosition;
        public TBombPotSettings bombPotSettings;
        public TMoney boot;
        public TMoney cap;
        public TGuid chatAccessibility;
        public DateTime? creationDate;
        public long fantasyTimeout;
        public TGuid fantasyType;
        public DateTime? finishDate;
        public long firstStreetTimeout;
        public string gameName;
        public bool hideIfPlayerDoesntPassRule;
        public TMoney highStake;
        public long initialTimeBank;
        public TGuid jackpotId;
        public string jackpotName;
        public TMoney lowStake;
        /// <summary>
        /// This class does not enforce any order between minBuyIn and maxBuyIn; it only holds the
        /// two values.
        /// </summary>
        public TMoney maxBuyIn;
        public int maxEntries;
        public int maxEntriesPerPlayer;
        public int maxOpenTables;
        /// <summary>
        /// minAvailableTables, minOpenTables and maxOpenTables are plain ints that default to zero
        /// when unset.
        /// </summary>
        public int minAvailableTables;
        public TMoney minBuyIn;
        public int minOpenTables;
        public TLocalizedString[] names;
        public long nextStreetTimeout;
        public string password;
        public TMoney pointScore;
        public TGuid rakeStructureId;
        public string rakeStructureName;
        public TGuid reconnectionAccessRule;
        public string reconnectionAccessRuleName;
        public TGuid royaltyType;
        public TGuid scoringType;
        public int seats;
        public TGuid shareType;
        public DateTime? startDate;
        public string[] tags;
        public TTeenPattiGameParams teenPattiGameParams;
        public long timeToLayoutCards;
    }
}
