using System.Linq;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///     Tournament player
    /// </summary>
    public class TTournamentPlayer : TIdentifiableTransportObject
    {
        /// <summary>
        ///    Additional buyIn
        /// </summary>
        public TPocketMoney additionalBuyIn;
        /// <summary>
        ///    Addon
        /// </summary>
        public string addon;
        /// <summary>
        ///    Player ban info
        /// </summary>
        public TBanInfo banInfo;
        /// <summary>
        ///    Bounty jackpot win amount
        /// </summary>
        public TPocketMoney bountyJpWinAmount;
        /// <summary>
        ///    Bounty jackpot win count
        /// </summary>
        public int bountyJpWinCount;
        /// <summary>
        ///    buyIn
        /// </summary>
        public string buyIn;
        /// <summary>
        ///    Captcha
        /// </summary>
        public TCaptcha captcha;
        /// <summary>
        ///    Player clients
        /// </summary>
        public TGuid[] clients;
        /// <summary>
        ///    Closing balance
        /// </summary>
        public TPocketMoney closingBalance;
        /// <summary>
        ///    Sum of compensation points spent by a player
        /// </summary>
        public TMoney compPoints;
        /// <summary>
        ///    Summary player contribution
        /// </summary>
        public TPocketMoney contribution;
        /// <summary>
        ///    Contribution details
        /// </summary>
        public string[] contributionDetails;
        /// <summary>
        ///    List of fields describing player in tournament
        /// </summary>
        public TTextSource[] details;
        /// <summary>
        ///    Entry number
        /// </summary>
        public int entry;
        /// <summary>
        ///    Finishing stack
        /// </summary>
        public TChips finishingStack;
        /// <summary>
        ///    Flag 'hud'
        /// </summary>
        public bool hud;
        /// <summary>
        ///    Balance before match
        /// </summary>
        public TPocketMoney initialBalance;
        /// <summary>
        ///    Player`s ip addresses
        /// </summary>
        public string[] ipAddresses;
        /// <summary>
        ///    Knockout bounty
        /// </summary>
        public TPocketMoney knockoutBounty;
        /// <summary>
        ///    Player knockout count
        /// </summary>
        public int knockoutCount;
        /// <summary>
        ///    Knockout bounty fee
        /// </summary>
        public TPocketMoney knockoutFee;
        /// <summary>
        ///    Player`s login device ids
        /// </summary>
        public string[] loginDeviceIds;
        /// <summary>
        ///    Flag 'lrProtection'
        /// </summary>
        public bool lrProtection;
        /// <summary>
        ///    Player`s operating systems
        /// </summary>
        public TGuid[] operatingSystems;
        /// <summary>
        ///    Player place
        /// </summary>
        public TIntRange place;
        /// <summary>
        ///    Player face
        /// </summary>
        public string playerFace;
        /// <summary>
        ///    Player prize
        /// </summary>
        public TPocketMoney prize;
        /// <summary>
        ///    Player prize type
        /// </summary>
        public string prizeType;
        /// <summary>
        ///    Rebuy
        /// </summary>
        public TPocketMoney rebuy;
        /// <summary>
        ///    Rebuy count
        /// </summary>
        public int rebuyCount;
        /// <summary>
        ///    Rebuy details
        /// </summary>
        public string[] rebuyDetails;
        /// <summary>
        ///    Tournament regsitrator
        /// </summary>
        public TGamer registrator;
        /// <summary>
        ///    Starting stack
        /// </summary>
        public TChips startingStack;
        /// <summary>
        ///    List of tournament player statistics
        /// </summary>
        public TSessionStatisticsList statisticsList;
        /// <summary>
        ///    Status of tournament player
        /// </summary>
        public TGuid status;
        /// <summary>
        ///    Player`s 3rd party software usages
        /// </summary>
        public TGuid[] thirdPartySoft;
        /// <summary>
        ///    Total player fees
        /// </summary>
        public TPocketMoney totalFees;
        /// <summary>
        ///    Total fees details
        /// </summary>
        public string[] totalFeesDetails;
        /// <summary>
        ///    Total prize fee (moved from prize)
        /// </summary>
        public TPocketMoney totalPrizeFee;
        /// <summary>
        ///    Tournament settings name
        /// </summary>
        public string tournamentCaption;
        /// <summary>
        ///    Tournament GUID
        /// </summary>
        public TGuid tournamentId;
        /// <summary>
        ///    Tournament status
        /// </summary>
        public TGuid tournamentStatus;
        /// <summary>
        ///    User
        /// </summary>
        public TUser user;
        /// <summary>
        ///    Flag wasBanned
        /// </summary>
        public bool wasBanned;
    }

    /// <summary>
    ///    Tournament player position
    /// </summary>
    public class TTournamentPlayerPlace : TIdentifiableTransportObject
    {
        /// <summary>
        ///    Player knockout count
        /// </summary>
        public int knockoutCount;
        /// <summary>
        ///    Knockout prize
        /// </summary>
        public TMoney knockoutPrize;
        /// <summary>
        ///    Player place
        /// </summary>
        public TIntRange place;
        /// <summary>
        ///    Player prize
        /// </summary>
        public TMoney prize;
    }

    /// <summary>
    ///    Filter for tournament players list
    /// </summary>
    public class TTournamentPlayersFilter : TBaseFilter
    {
        /// <summary>
        ///    Player faces
        /// </summary>
        public string[] faces;
        /// <summary>
        ///    Player fraud filter
        /// </summary>
        public TFraudFilter fraudFilter;
        /// <summary>
        ///    Flag hud
        /// </summary>
        public bool hud;
        /// <summary>
        ///    Player ip address
        /// </summary>
        public string ipAddress;
        /// <summary>
        ///    Player login name filter
        /// </summary>
        public THistoryGamerLogin login;
        /// <summary>
        ///    Player login device filter
        /// </summary>
        public TGuid[] loginDeviceGuids;
        /// <summary>
        ///    Player nickname filter
        /// </summary>
        public THistoryGamerNickname nickname;
        /// <summary>
        ///    Player shortId filter
        /// </summary>
        public THistoryGamerShortId shortId;
        /// <summary>
        ///    Player statistics
        /// </summary>
        public string[] statistics;
        /// <summary>
        ///    Tournament status filter
        /// </summary>
        public TGuid[] status;
        /// <summary>
        ///     Tournament GUID filer
        /// </summary>
        public TGuid[] tournamentGuids;
    }
}
