using System;
using System.Linq;

namespace Com.Torsatra.ServiceManager.TransportLayer
{

    /// <summary>
    ///    Poker Tournament Player History
    /// </summary>
    public class TPokerTournamentPlayerHistory : TIdentifiableTransportObject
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
        ///    Player bann info
        /// </summary>
        public TBanInfo banInfo;
        /// <summary>
        ///    Bounty jackpot fee (moved from prize)
        /// </summary>
        public TPocketMoney bountyJpFee;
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
        ///    Entry number
        /// </summary>
        public int entryNumber;
        /// <summary>
        ///    Tournament history
        /// </summary>
        public TPokerTournamentHistory history;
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
        ///    Player`s operating systems
        /// </summary>
        public TGuid[] operatingSystems;
        /// <summary>
        ///    Player place
        /// </summary>
        public TIntRange place;
        /// <summary>
        ///    Player
        /// </summary>
        public TGamer player;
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
        ///    Registration date
        /// </summary>
        public DateTime? registrationDate;
        /// <summary>
        ///    List of tournament player statistics
        /// </summary>
        public TSessionStatisticsList statisticsList;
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
        ///    Tournament player status
        /// </summary>
        public TGuid tournamentPlayerStatus;
        /// <summary>
        ///    User agent
        /// </summary>
        public string userAgents;
        /// <summary>
        ///    Flag wasBanned
        /// </summary>
        public bool wasBanned;
    }
}
