using System;
using System.Linq;

namespace Com.Torsatra.ServiceManager.TransportLayer
{

    /// <summary>
    ///    Tournament settings
    /// </summary>
    public class TAbstractTournamentSettings : TIdentifiableTransportObject
    {
        /// <summary>
        ///    GUID of tournament access rule
        /// </summary>
        public TGuid accessRule;
        /// <summary>
        ///    Name of Tournament access rule
        /// </summary>
        public string accessRuleName;
        /// <summary>
        ///    An action timeout
        /// </summary>
        public long actionTimeOut;
        /// <summary>
        ///    An additional time bank
        /// </summary>
        public long additionalTimeBank;
        /// <summary>
        ///    Addon chips
        /// </summary>
        public TChips addonChips;
        /// <summary>
        ///    Addon Cost
        /// </summary>
        public TPocketMoney addonCost;
        /// <summary>
        ///    Allowed addons count
        /// </summary>
        public int addonCount;
        /// <summary>
        ///    Addon fee
        /// </summary>
        public TPocketMoney addonFee;
        /// <summary>
        ///    Addon prize fee
        /// </summary>
        public TPocketMoney addonPrizeFee;
        /// <summary>
        ///    Flag 'allInOrFold'
        /// </summary>
        public bool allInOrFold;
        /// <summary>
        ///    Flag 'allowCash'
        /// </summary>
        public bool allowCash;
        /// <summary>
        ///    Flag allow usage compensation points for register
        /// </summary>
        public bool allowCompPoints;
        /// <summary>
        ///    Flag 'allowTournamentMoney'
        /// </summary>
        public bool allowTournamentMoney;
        /// <summary>
        ///    Flag 'allowTournamentTickets'
        /// </summary>
        public bool allowTournamentTickets;
        /// <summary>
        ///    Flag 'announceForFirstTournament'
        /// </summary>
        public bool announceForFirstTournament;
        /// <summary>
        ///    Announce period
        /// </summary>
        public long announcePeriod;
        /// <summary>
        ///    Anonymous flag
        /// </summary>
        public bool anonymous;
        /// <summary>
        ///    Attributes
        /// </summary>
        public TGuid[] attributes;
        /// <summary>
        ///    Flag 'autoregisterTickets'
        /// </summary>
        public bool autoregisterTickets;
        /// <summary>
        ///    Current button position
        /// </summary>
        public TGuid blindPosition;
        /// <summary>
        ///    Bounty jackpot fee
        /// </summary>
        public TPocketMoney bountyJpFee;
        /// <summary>
        ///    GUID of bounty jackpot
        /// </summary>
        public TGuid bountyJpId;
        /// <summary>
        ///     Name of bounty jackpot
        /// </summary>
        public string bountyJpName;
        /// <summary>
        ///    Break length
        /// </summary>
        public long breakLength;
        /// <summary>
        ///    Break period
        /// </summary>
        public TGuid breakPeriod;
        /// <summary>
        ///    Break schedule type
        /// </summary>
        public TGuid breakScheduleType;
        /// <summary>
        ///    BuyIn
        /// </summary>
        public TPocketMoney buyIn;
        /// <summary>
        ///     Chips for buy in
        /// </summary>
        public TPocketMoney buyinToMove;
        /// <summary>
        ///    List of localized captions
        /// </summary>
        public TLocalizedString[] captions;
        /// <summary>
        ///    Chat accessibility
        /// </summary>
        public TGuid chatAccessibility;
        /// <summary>
        ///    Chips per player
        /// </summary>
        public TChips chipsPerPlayer;
        /// <summary>
        ///    Complete period
        /// </summary>
        public long completePeriod;
        /// <summary>
        ///    Deals making settings
        /// </summary>
        public TDealMakingSettings dealMakingSettings;
        /// <summary>
        ///    denyRebuysInPrizes
        /// </summary>
        public bool denyRebuysInPrizes;
        /// <summary>
        ///    Description for pause on final table
        /// </summary>
        public string descriptionForPauseOnFinalTable;
        /// <summary>
        ///    List of localized descriptions
        /// </summary>
        public TLocalizedString[] descriptions;
        /// <summary>
        ///    Flag 'enableNow'
        /// </summary>
        public bool enableNow;
        /// <summary>
        ///    Count of entries
        /// </summary>
        public int entryCount;
        /// <summary>
        ///    GUID of an entry type
        /// </summary>
        public TGuid entryType;
        /// <summary>
        ///    Fee
        /// </summary>
        public TPocketMoney fee;
        /// <summary>
        ///    Flag 'finishRoundForInactivePlayers'
        /// </summary>
        public bool finishRoundForInactivePlayers;
        /// <summary>
        ///    Flag flipout
        /// </summary>
        public bool flipout;
        /// <summary>
        ///    Name of the game
        /// </summary>
        public string gameName;
        /// <summary>
        ///    GuarantedPrize
        /// </summary>
        public TPocketMoney guarantedPrize;
        /// <summary>
        ///    Flag hide tournament in hall if player doesn't pass tournament access rules
        /// </summary>
        public bool hideIfPlayerDoesntPassRule;
        /// <summary>
        ///    Fee for jackpot which is charged to the player when the tournament winner wins the jackpot
        /// </summary>
        public TPocketMoney jackpotFee;
        /// <summary>
        ///    GUID of a jackpot
        /// </summary>
        public TGuid jackpotId;
        /// <summary>
        ///    Name of a jackpot
        /// </summary>
        public string jackpotName;
        /// <summary>
        ///    Flag 'kickOutInactivePlayers'
        /// </summary>
        public bool kickOutInactivePlayers;
        /// <summary>
        ///    Knockout bounty
        /// </summary>
        public TPocketMoney knockoutBounty;
        /// <summary>
        ///    Knockout percent
        /// </summary>
        public int knockoutPercent;
        /// <summary>
        ///    Knockout type
        /// </summary>
        public TGuid knockoutType;
        /// <summary>
        ///    Late registration chips per player
        /// </summary>
        public TChips lateRegistrationChipsPerPlayer;
        /// <summary>
        ///    Count of late registrations per player
        /// </summary>
        public int lateRegistrationCounter;
        /// <summary>
        ///    Late registration type
        /// </summary>
        public TGuid lateRegistrationType;
        /// <summary>
        ///    Level length
        /// </summary>
        public long levelLength;
        /// <summary>
        ///    Levels before break
        /// </summary>
        public int levelsBeforeBreak;
        /// <summary>
        ///    Prize pool of the tournament at the time of ending, if this was a live tournament
        /// </summary>
        public TPocketMoney liveTournamentPrizePool;
        /// <summary>
        ///    Start time of the tournament, if this was a live tournament
        /// </summary>        
        public DateTime? liveTournamentStartDate;
        /// <summary>
        ///    Status of tournament at the time of ending, if this was a live tournament
        /// </summary>
        public TGuid liveTournamentStatus;
        /// <summary>
        ///    Flag 'lrProtection'
        /// </summary>
        public bool lrProtection;
        /// <summary>
        ///    Maximum players
        /// </summary>
        public int maxPlayers;
        /// <summary>
        ///    Minimum players
        /// </summary>
        public int minPlayers;
        /// <summary>
        ///    Unique id in tournament series
        /// </summary>
        public int numberInSeries;
        /// <summary>
        ///    Olympic system
        /// </summary>
        public bool olympicSystem;
        /// <summary>
        ///    MTT date of availability for registration
        /// </summary>
        public DateTime? openedDate;
        /// <summary>
        ///    Tournament password
        /// </summary>
        public string password;
        /// <summary>
        ///    Password type
        /// </summary>
        public TGuid passwordType;
        /// <summary>
        ///    Passwords list for tournament schedules with repeat=once
        /// </summary>
        public string[] passwords;
        /// <summary>
        ///    Flag 'pauseOnFinalTable'
        /// </summary>
        public bool pauseOnFinalTable;
        /// <summary>
        ///    GUID of a payout structure
        /// </summary>
        public TGuid payoutId;
        /// <summary>
        ///    Payout table
        /// </summary>
        public string payoutTable;
        /// <summary>
        ///    After this number of hands in a not final round
        ///    players will be offered to end this round in an "even" way:
        ///    a) those who won against their opponents in the first round will receive
        ///       the second round badge (see markers.PlayerGameBadge.SECOND_ROUND)
        ///       with the larger chip stack, i.e. round accelerates.
        ///    b) those who lost will receive the second round badge with a smaller stack,
        ///       i.e. round decelerates.
        ///    When all the players created 50% of grand total of hands they would receive
        ///    a new stack for their second rounds, and new pairings.
        /// </summary>
        public long? played;
        /// <summary>
        ///    Player time bank
        /// </summary>
        public long playerTimeBank;
        /// <summary>
        ///    Players from table
        /// </summary>
        public int playersFromTable;
        /// <summary>
        ///    Pocket of the tournament
        /// </summary>
        public TGuid pocket;
        /// <summary>
        ///    Prize pool usage configuration
        /// </summary>
        public TGuid prizePoolUsage;
        /// <summary>
        ///    Rebuy chips
        /// </summary>
        public TChips rebuyChips;
        /// <summary>
        ///    Rebuy cost
        /// </summary>
        public TPocketMoney rebuyCost;
        /// <summary>
        ///    Rebuy counts
        /// </summary>
        public int rebuyCount;
        /// <summary>
        ///    Rebuy fee
        /// </summary>
        public TPocketMoney rebuyFee;
        /// <summary>
        ///    Flag 'rebuyForAllIn'
        /// </summary>
        public bool rebuyForAllIn;
        /// <summary>
        ///    Rebuy Levels
        /// </summary>
        public int rebuyLevels;
        /// <summary>
        ///    Rebuy prize fee
        /// </summary>
        public TPocketMoney rebuyPrizeFee;
        /// <summary>
        ///    Rebuy timeout in milliseconds
        /// </summary>
        public long rebuyTimeOutMillis;
        /// <summary>
        ///    Allowed rebuy types
        /// </summary>
        public TGuid[] rebuyTypes;
        /// <summary>
        ///    GUID of the reconnection access rule
        /// </summary>
        public TGuid reconnectionAccessRule;
        /// <summary>
        ///    Name of the reconnection access rule
        /// </summary>
        public string reconnectionAccessRuleName;
        /// <summary>
        ///    Registration period
        /// </summary>
        public long registrationPeriod;
        /// <summary>
        ///    Remind participants before tournament start
        /// </summary>
        public bool remindParticipants;
        /// <summary>
        ///    Time in ms before the start, when participants should be informed about start
        /// </summary>
        public long remindParticipantsPeriod;
        /// <summary>
        ///    Result notification places allowed
        /// </summary>
        public int resultNotificationPlaces;
        /// <summary>
        ///    Result notification template id
        /// </summary>
        public TGuid resultNotificationTemplateId;
        /// <summary>
        ///    Result notification type
        /// </summary>
        public TGuid resultNotificationType;
        /// <summary>
        ///    Reveal nicknames on final table value
        /// </summary>
        public bool revealNicknamesOnFinalTable;
        /// <summary>
        ///    Reveal nicknames when place is taken value
        /// </summary>
        public bool revealNicknamesWhenPlaceIsTaken;
        /// <summary>
        ///    Seating period in ms
        /// </summary>
        public long seatingPeriod;
        /// <summary>
        ///    Seats
        /// </summary>
        public int seats;
        /// <summary>
        ///    Tournament series guid
        /// </summary>
        public TGuid seriesId;
        /// <summary>
        ///    Tournament series name
        /// </summary>
        public string seriesName;
        /// <summary>
        ///    GUID of the jackpot on which distribution is based
        /// </summary>
        public TGuid shareType;
        /// <summary>
        ///    Tournament schedule
        /// </summary>
        public TBaseSchedule shedule;
        /// <summary>
        ///    Flag 'shootout'
        /// </summary>
        public bool shootout;
        /// <summary>
        ///    SitAndGo properties holder
        /// </summary>
        public TSngSettings sngSettings;
        /// <summary>
        ///    Status of the tournament
        /// </summary>
        public TGuid status;
        /// <summary>
        ///    List of tags
        /// </summary>
        public string[] tags;
        /// <summary>
        ///    Teen Patti game parameters
        /// </summary>
        public TTeenPattiGameParams teenPattiGameParams;
        /// <summary>
        ///    GUID of tournament ticket automatic usage policy
        /// </summary>
        public TGuid ticketAutoUsagePolicy;
        /// <summary>
        ///    GUID of tournament ticket unregistration policy
        /// </summary>
        public TGuid ticketUnregPolicy;
        /// <summary>
        ///    Flag 'timeLimited'
        /// </summary>
        public bool timeLimited;
        /// <summary>
        ///    Message about the completion of time limited structures
        /// </summary>
        public string timeLimitedFinishedMessage;
        /// <summary>
        ///    Blind levels count limit for 'Limited time' structure
        /// </summary>
        public int timeLimitedLevels;
        /// <summary>
        ///    TotalCost
        /// </summary>
        public TPocketMoney totalCost;
        /// <summary>
        ///    Tournament type guid
        /// </summary>
        public TGuid tourneyType;
    }
}
