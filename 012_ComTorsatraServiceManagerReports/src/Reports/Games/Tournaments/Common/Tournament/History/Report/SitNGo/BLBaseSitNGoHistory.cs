/*
 * Builds a read-only sit-and-go history row from a TPokerTournamentHistory transport. The
 * constructor lets the base class fill the shared values first, then fixes the wallet pocket,
 * converts each TPocketMoney amount through that pocket, and groups the results into detail
 * objects for buy-in, rebuy, addon, prize pool, overlay, fees, knockout pool and entry counts.
 * Several groups mix amounts read here with values the base class has already set, such as
 * BuyInCost, TotalBuyIn, Status and RegisteredPlayers. The properties expose these objects to the
 * report through their category and display attributes.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.SitNGo
{
    /// <summary>
    /// All detail properties are get-only, so everything shown is computed once in the constructor
    /// and not changed afterwards.
    /// </summary>
    internal abstract class BLBaseSitNGoHistory : BLBaseTournamentHistory
    {
        /// <summary>
        /// Pocket used for the money conversions in this class; GetMoney reads it, so it has to be
        /// assigned before any conversion runs.
        /// </summary>
        protected readonly BLWalletPocket walletPocket;

        protected BLBaseSitNGoHistory(TPokerTournamentHistory transport, IServer server) : base(transport, server)
        {
            // Assigned first because each GetMoney call below reads walletPocket; moving it lower
            // would convert the earlier amounts with an unset pocket.
            walletPocket = Constants.WalletPocket;
            Money overlayAmount = GetMoney(transport.overlay);
            Money sitngoAddonCost = GetMoney(transport.addonCost);
            Money sitngoAddonPrizeFee = GetMoney(transport.addonPrizeFee);
            Money sitngoAddonFee = GetMoney(transport.addonFee);
            Money sitngoRebuyCost = GetMoney(transport.rebuyCost);
            Money sitngoRebuyPrizeFee = GetMoney(transport.rebuyPrizeFee);
            Money sitngoRebuyFee = GetMoney(transport.rebuyFee);
            Money sitngoTotalFee = GetMoney(transport.totalFee);
            Money totalRebuyFee = GetMoney(transport.totalRebuyFee);
            Money totalAddonFee = GetMoney(transport.totalAddonFee);
            Money totalAdditionalBuyInFee = GetMoney(transport.totalAdditionalBuyInFee);
            // These three totals are kept as properties and are also passed into
            // TotalBuyInsDetails further down, so they must be set before that constructor call.
            TotalAddon = GetMoney(transport.totalAddonPrizeFee);
            TotalRebuy = GetMoney(transport.totalRebuyPrizeFee);
            TotalAdditionalBuyIn = GetMoney(transport.totalAdditionalBuyInPrizeFee);
            Money sitNGoKnockoutBounty = GetMoney(transport.knockoutBounty);
            Money sitNGoKnockoutPool = GetMoney(transport.knockoutPool);
            Money sitNGoPrizePool = GetMoney(transport.prizePool);
            int sitNGoKnockoutCount = transport.knockoutCount;
            Money totalPrizeFee = GetMoney(transport.totalPrizeFee);
            // Converted with the same pocket and flag that GetMoney uses, then added to the buy-in
            // details together with the knockout bounty.
            Money buyInBountyJpFee = TLConverter.GetMoney(transport.buyInBountyJpFee, walletPocket, false);
            // BuyInCost, BuyInPrizeFee, BuyInFee and Attributes come from the base constructor,
            // which has already run before this body.
            BuyInCostDetails = new BuyInCostDetails(BuyInCost, BuyInPrizeFee, BuyInFee, sitNGoKnockoutBounty,
                                                    buyInBountyJpFee, Attributes);
            RebuyCostDetails = new RebuyCostDetails(sitngoRebuyCost, sitngoRebuyPrizeFee, sitngoRebuyFee);
            AddonCostDetails = new AddonCostDetails(sitngoAddonCost, sitngoAddonPrizeFee, sitngoAddonFee);
            TotalBuyInsDetails = new TotalBuyInsDetails(totalPrizeFee, TotalBuyIn, TotalRebuy, TotalAddon,
                                                        TotalAdditionalBuyIn);
            var additionalPrizes = GetMoney(transport.additionalPrizes);
            PrizePoolDetails = new PrizePoolDetails(sitNGoPrizePool, totalPrizeFee, overlayAmount, additionalPrizes);
            Money actualGtd = GetMoney(transport.guarantedPrize);
            GuaranteedPrize = new MoneyReportValue(actualGtd);
            // Only the CanceledAfter status marks the prize pool as canceled for the overlay; any
            // other status passes false.
            bool isPrizePoolCanceled = Status == TournamentStatus.CanceledAfter;
            // Receives the same overlayAmount and totalPrizeFee values as PrizePoolDetails, plus
            // the guaranteed amount and the knockout pool.
            OverlayDetails = new OverlayGuaranteedPrize(overlayAmount, actualGtd, totalPrizeFee, isPrizePoolCanceled,
                                                        sitNGoKnockoutPool);
            TotalFeesDetails = new TotalFeesDetails(sitngoTotalFee, TotalBuyInFee, totalRebuyFee, totalAddonFee,
                                                    totalAdditionalBuyInFee);
            KnockoutPoolDetails = new KnockoutPoolDetails(sitNGoKnockoutPool, sitNGoKnockoutCount);
            // Entries use the registered count held by the base class, players use
            // transport.players; both are paired with the same minimum player count.
            TotalEntries = new RegisteredPlayersAndPlayersDetails(RegisteredPlayers, transport.minPlayers);
            TotalPlayers = new RegisteredPlayersAndPlayersDetails(transport.players, transport.minPlayers);
            var payoutTableType = TLConverterBase.GetBaseGUID(transport.payoutTableType);
            // The payout counts as cash only when the payout table GUID equals the CashByPlace
            // constant; any other type gives false.
            bool isCashPayout = Constants.PayoutStructureTypes.CashByPlace.Equals(payoutTableType);
            TotalEntriesForPaytable = new TotalEntriesDetails(transport.paytableEntries, isCashPayout, transport.registered,
                                                              transport.newMultistageEntries, transport.additionalEntries);
            // Left null when the transport carries no canceled-status details, so code reading
            // this property has to handle null.
            CanceledTournamentStatusDetails = transport.canceledTournamentStatusDetails == null ? null
                : CanceledTournamentStatusDetailsTransportConverter.Create(transport.canceledTournamentStatusDetails, server);
        }

        /// <summary>
        /// Sets nothing itself, so walletPocket and every get-only property here keep their default
        /// values.
        /// </summary>
        protected BLBaseSitNGoHistory()
        {
        }

        [CommonCategory]
        [DisplayText("Rebuys amount")]
        [DefaultHidden]
        public Money TotalRebuy { get; }
        [CommonCategory]
        [DisplayText("Addons amount")]
        [DefaultHidden]
        public Money TotalAddon { get; }

        [CommonCategory]
        [DisplayText("Additional buy-ins amount")]
        [DefaultHidden]
        [Feature(FeatureKeys.TICKETS)]
        public Money TotalAdditionalBuyIn { get; }

        /// <summary>
        /// Shared conversion for the constructor, passing walletPocket and false to
        /// TLConverter.GetMoney for each amount.
        /// </summary>
        private Money GetMoney(TPocketMoney pocketMoney)
        {
            return TLConverter.GetMoney(pocketMoney, walletPocket, false);
        }

        [CommonCategory]
        [DisplayText("Sit'n'go setting ID")]
        public BLBaseGUID SitNGoSettingId => SettingsId;

        [CommonCategory]
        [DisplayText(" - Overlay")]
        public OverlayGuaranteedPrize OverlayDetails { get; }

        [CommonCategory]
        [DisplayText("GTD")]
        public MoneyReportValue GuaranteedPrize { get; }

        [CommonCategory]
        [DisplayText("Buy-in cost")]
        public BuyInCostDetails BuyInCostDetails { get; }

        [CommonCategory]
        [DisplayText("Rebuy cost")]
        public RebuyCostDetails RebuyCostDetails { get; }

        [CommonCategory]
        [DisplayText("Addon cost")]
        public AddonCostDetails AddonCostDetails { get; }

        [CommonCategory]
        [DisplayText("Prize pool")]
        public PrizePoolDetails PrizePoolDetails { get; }

        [CommonCategory]
        [DisplayText("- B+R+A")]
        public TotalBuyInsDetails TotalBuyInsDetails { get; }

        [CommonCategory]
        [DisplayText("Knockout pool")]
        [Feature(FeatureKeys.KNOCKOUT_TOURNAMENTS)]
        public KnockoutPoolDetails KnockoutPoolDetails { get; }

        [CommonCategory]
        [DisplayText("Total fees")]
        public TotalFeesDetails TotalFeesDetails { get; }

        [CommonCategory]
        [DisplayText("Total entries")]
        public RegisteredPlayersAndPlayersDetails TotalEntries { get; }

        [CommonCategory]
        [DisplayText("Total players")]
        public RegisteredPlayersAndPlayersDetails TotalPlayers { get; }

        [CommonCategory]
        [DisplayText("Total entries for paytable")]
        [DefaultHidden]
        public TotalEntriesDetails TotalEntriesForPaytable { get; }

        [CommonCategory]
        [DisplayText("Name")]
        [ShowLinkButton(false)]
        public ExplorerLink NameLink => nameLink;

        public CanceledTournamentStatusDetails CanceledTournamentStatusDetails { get; }

        /// <summary>
        /// The string equals the name of the NameLink property above.
        /// </summary>
        public override string DefaultExplorer => "NameLink";
    }
}
