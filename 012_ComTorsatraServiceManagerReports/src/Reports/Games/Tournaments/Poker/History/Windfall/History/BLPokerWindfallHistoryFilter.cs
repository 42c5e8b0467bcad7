/*
 * Filter for the poker windfall history report, serializable and paged. It keeps windfall-only
 * criteria in its own fields: game selector, wallet selector, prize pool range, jackpot name and
 * attribute selector. Several windfall-named properties are simply views over fields of the base
 * tournament history filter. GetTransport creates a TPokerWindfallHistoryFilter and hands it to
 * InitFilter. InitFilter writes the windfall fields first and then lets the base filter fill the
 * common ones. The server constructor sets the tournament type to Windfall from the session
 * constants.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes.AttributeThreeStateGroupedFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Windfall.History
{
    [Serializable]
    [Paging]
    [ClassVersion("1.13")]
    internal class BLPokerWindfallHistoryFilter : BLBaseTournamentHistoryFilter
    {
        /// <summary>
        /// Also returned as GamesSelector, which InitFilter uses to build the game name list.
        /// </summary>
        private PokerWindfallGamesMultiSelector gameType;

        [GeneralCurrencySelector(false)]
        private WalletGroupedMultiSelector wallets;

        private BLDecimalRange prizePool;

        private string tournamentJackpotName;

        /// <summary>
        /// The attributes on this field name which tournament attribute groups the selector offers,
        /// which attribute it excludes and which individual attributes it adds.
        /// </summary>
        [TournamentGroupSelector(TournamentAttributeGroup.Seats, TournamentAttributeGroup.OfcFantasy)]
        [ExcludeTournamentGroupSelector(TournamentAttribute.Seats10Max)]
        [IncludeTournamentGroupSelector(TournamentAttribute.ButtonBlind, TournamentAttribute.AllInTournament, TournamentAttribute.DealMaking,
            TournamentAttribute.TournamentJackpot, TournamentAttribute.Flipout,
            TournamentAttribute.AllInOrFold, TournamentAttribute.BombPot)]
        private TournamentGroupAttributesMultiSelector tournamentAttribute;

        /// <summary>
        /// The tournament type is taken from the session cache for this server, so the cache must
        /// already hold constants for it.
        /// </summary>
        protected BLPokerWindfallHistoryFilter(IServer server) : base(server)
        {
            // tourneyType is a base filter field. Setting it here is what makes this filter a
            // windfall filter rather than another tournament kind.
            tourneyType = SessionDataCache.Instance[server].Constants.TourneyTypes.Windfall;
        }

        /// <summary>
        /// Deserialization constructor. All restoring of state is left to the base constructor.
        /// </summary>
        protected BLPokerWindfallHistoryFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        protected BLPokerWindfallHistoryFilter()
        {
        }
        
        /// <summary>
        /// Reads and writes the base TournamentHistoryId, so it holds no separate state.
        /// </summary>
        [FilterCategory]
        [DisplayText("Windfall ID")]
        [EditMaskString(EditMaskKeys.Alphanumeric)]
        public string WindfallId
        {
            get => TournamentHistoryId;
            set => TournamentHistoryId = value;
        }

        [FilterCategory]
        [DisplayText("Windfall setting ID")]
        [EditMaskString(EditMaskKeys.Alphanumeric)]
        public string WindfallSettingId
        {
            get => SettingIdString;
            set => SettingIdString = value;
        }

        [FilterCategory]
        [DisplayText("Total prize")]
        public BLDecimalRange PrizePool
        {
            get => prizePool;
            set => prizePool = value;
        }

        /// <summary>
        /// Maps to the base BuyInPrizeFee range. The leading dash in its display text shows it as a
        /// sub-item under the cost entries.
        /// </summary>
        [FilterCategory]
        [DisplayText(" - Buy-in")]
        [EditMaskString(EditMaskKeys.Decimal_99999_9999)]
        public BLDecimalRange BuyIn
        {
            get => BuyInPrizeFee;
            set => BuyInPrizeFee = value;
        }

        [FilterCategory]
        [DisplayText(" - Fee")]
        [EditMaskString(EditMaskKeys.Decimal_99999_9999)]
        public BLDecimalRange Fee
        {
            get => BuyInFee;
            set => BuyInFee = value;
        }

        [FilterCategory]
        [DisplayText("Cost")]
        [EditMaskString(EditMaskKeys.Decimal_99999_9999)]
        public BLDecimalRange Cost
        {
            get => BuyInCost;
            set => BuyInCost = value;
        }

        [FilterCategory]
        [DisplayText("Tournament jackpot")]
        [EditMaskString(EditMaskKeys.Alpha)]
        public string TournamentJackpotName
        {
            get => tournamentJackpotName;
            set => tournamentJackpotName = value;
        }

        [FilterCategory]
        [DisplayText("Game")]
        public PokerWindfallGamesMultiSelector GameType
        {
            get => gameType;
            set => gameType = value;
        }

        [FilterCategory]
        [DisplayText("Currency")]
        [Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
        public WalletGroupedMultiSelector Wallets
        {
            get => wallets;
            set => wallets = value;
        }

        [FilterCategory]
        [DisplayText("Attribute")]
        public TournamentGroupAttributesMultiSelector Attribute
        {
            get => tournamentAttribute;
            set => tournamentAttribute = value;
        }

        public override BaseGamesMultiSelector GamesSelector => gameType;

        /// <summary>
        /// InitFilter fills the object in place, so its return value is not needed here.
        /// </summary>
        public override object GetTransport()
        {
            TPokerWindfallHistoryFilter transportFilter = new();
            InitFilter(transportFilter);

            return transportFilter;
        }

        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            // Throws InvalidCastException if given any TBaseFilter other than
            // TPokerWindfallHistoryFilter.
            TPokerWindfallHistoryFilter pokerHistoryFilter = (TPokerWindfallHistoryFilter)baseFilter;

            // Game names are taken from the game selector, limited by the wallet ids the user
            // selected. Both wallets and the games selector must be non-null when this runs.
            pokerHistoryFilter.gameNames = GamesSelector.GetGameNames(wallets.GetSelectedIds()).ToArray();
            pokerHistoryFilter.hand = Hand;
            pokerHistoryFilter.prizePool = TLConverter.PrepareDecimalRange(prizePool);
            pokerHistoryFilter.tournamentJackpotName = TLConverter.PrepareString(tournamentJackpotName);
            // The attribute states are converted for transport from the selector's current
            // three-state choices.
            pokerHistoryFilter.attributes = TLConverter.PrepareAttributeStates(tournamentAttribute.States);

            // Called after the windfall fields so the base filter can add the common criteria to
            // the same object. Its return value is passed back unchanged.
            return base.InitFilter(baseFilter);
        }

        public override string[] GetOrderProperties() =>
        [
            nameof(StartDateRange),
            nameof(FinishDateRange),
            nameof(WindfallId),
            nameof(WindfallSettingId),
            nameof(Caption),
            nameof(BountyJpName),
            nameof(Hand),
            nameof(Wallets),
            nameof(GameType),
            nameof(BuyInCost),
            nameof(BuyInPrizeFee),
            nameof(BuyInFee),
            nameof(BountyJpFee),
            nameof(PrizePool),
            nameof(Statuses),
            nameof(TournamentJackpotName),
            nameof(Attribute),
            nameof(Tags),
        ];
    }
}
