using System;
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    /// Base tournament history record; the money fields are held per pocket.
    /// </summary>
    public class TAbstractTournamentHistory
        : TIdentifiableTransportObject
    {
        /// <summary>
        /// History of tournament access rule
        /// </summary>
        public String accessRuleName;
        public Int32 additionalEntries;
        /// <summary>
        /// Prizes added on top of the prize pool, in pocket money.
        /// </summary>
        public TPocketMoney additionalPrizes;
        public TChips addonChips;
        public TPocketMoney addonCost;
        public Int32 addonCount;
        public TPocketMoney addonFee;
        public TPocketMoney addonPrizeFee;
        /// <summary>
        /// Is tournament history has already been archived
        /// </summary>
        public bool archived;
        public TGuid[] attributes;
        public TPocketMoney bountyJpFees;
        public String bountyJpNameForTournament;
        public TPocketMoney bountyJpWinAmount;
        public Int32 bountyJpWinCount;
        public TPocketMoney buyInBountyJpFee;
        public TPocketMoney buyInCost;
        public TPocketMoney buyInFee;
        public TPocketMoney buyInJackpotFee;
        public TPocketMoney buyInPrizeFee;
        public TBaseCanceledTournamentStatusDetails canceledTournamentStatusDetails;
        public String caption;
        public DateTime? createDate;
        public DateTime? finishDate;
        public String gameName;
        public TPocketMoney guarantedPrize;
        public String jackpotNameForTournament;
        public TPocketMoney knockoutBounty;
        public Int32 knockoutCount;
        public TPocketMoney knockoutPool;
        public Int32 maxPlayers;
        public Int32 minPlayers;
        public TGuid moneyType;
        public Int32 newMultistageEntries;
        /// <summary>
        /// The amount added when the pool falls short of the guaranteed prize.
        /// </summary>
        public TPocketMoney overlay;
        /// <summary>
        /// String representation of tournament payout table
        /// </summary>
        public String payoutTable;
        public TGuid payoutTableType;
        public Int32 paytableEntries;
        public Int32 players;
        /// <summary>
        /// Associated pocket or pocket guid
        /// </summary>
        public TGuid pocket;
        public TPocketMoney prizePool;
        public TChips rebuyChips;
        public TPocketMoney rebuyCost;
        public Int32 rebuyCount;
        public TPocketMoney rebuyFee;
        public TPocketMoney rebuyPrizeFee;
        /// <summary>
        /// Name of access rule for player to reconnect to tournament after disconnection
        /// </summary>
        public String reconnectionAccessRuleName;
        public Int32 registered;
        /// <summary>
        /// Date and time when players started register to tournament (for scheduled tournaments)
        /// </summary>
        public DateTime? registrationStartDate;
        public TGuid settingsId;
        public TGuid shareType;
        public DateTime? startDate;
        public TGuid status;
        public String[] tags;
        /// <summary>
        /// The total fields sum each fee over every entry, while the plain fields give the fee for
        /// one entry.
        /// </summary>
        public TPocketMoney totalAdditionalBuyInFee;

        public TPocketMoney totalAdditionalBuyInPrizeFee;

        public Int32 totalAddonCount;
        public TPocketMoney totalAddonFee;
        public TPocketMoney totalAddonPrizeFee;
        public TPocketMoney totalBuyInFee;

        public TPocketMoney totalBuyInPrizeFee;

        /// <summary>
        /// tournament won compPoints status (basic money with s'n'g) set. Does not 
        /// changed after tournament closed
        /// </summary>
        public TMoney totalCompPoints;

        public TPocketMoney totalFee;

        public TPocketMoney totalPrizeFee;

        public Int32 totalRebuyCount;
        public TPocketMoney totalRebuyFee;
        public TPocketMoney totalRebuyPrizeFee;
        public TGuid tourneyType;
    }
}
