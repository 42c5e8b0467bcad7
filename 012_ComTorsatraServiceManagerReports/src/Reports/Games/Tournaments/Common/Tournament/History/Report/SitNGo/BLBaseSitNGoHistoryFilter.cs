/*
 * Holds the sit-and-go history search criteria entered by the user and turns them into a
 * TPokerTournamentHistoryFilter for the server. Each range, selector and series field sits behind
 * a plain property, while the sit-and-go ID and setting ID properties forward to storage in the
 * base filter. GetTransport creates the transport object and passes it to InitFilter, which copies
 * this class's criteria through TLConverter helpers and then hands the same object to the base
 * InitFilter for the shared fields. The server constructor fixes the tourney type to sit-and-go.
 */
using System.Linq;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.SitNGo
{
    /// <summary>
    /// Derived filters go through the same InitFilter path; the filter object passed in must be a
    /// TPokerTournamentHistoryFilter.
    /// </summary>
    internal abstract class BLBaseSitNGoHistoryFilter : BLBaseTournamentHistoryFilter
    {
        /// <summary>
        /// Decimal ranges for per-unit rebuy and addon amounts, overlay and knockout bounty; each
        /// is copied to the transport field of the same name.
        /// </summary>
        private BLDecimalRange rebuyCost;
        private BLDecimalRange rebuyFee;
        private BLDecimalRange rebuyPrizeFee;
        private BLDecimalRange addonCost;
        private BLDecimalRange addonFee;
        private BLDecimalRange addonPrizeFee;
        private BLDecimalRange overlay;
        private BLDecimalRange knockoutBounty;

        /// <summary>
        /// Integer ranges; registeredPlayers goes to the transport's registeredPlayers and players
        /// to playersCount, shown to the user as Max players.
        /// </summary>
        private BLLongRange registeredPlayers;
        private BLLongRange players;

        /// <summary>
        /// Also returned by GamesSelector, so it supplies the game names sent to the server.
        /// </summary>
        private PokerChineseTournamentGamesMultiSelector gameType;
        [GamesCurrencySelector(false)]
        private MultiPocketWalletSelector wallets;

        /// <summary>
        /// Kept as a GUID and exposed as text through SeriesId.
        /// </summary>
        private BLBaseGUID seriesId;
        private string seriesName;

        protected BLBaseSitNGoHistoryFilter(IServer server) : base(server)
        {
            // The tourney type comes from the constants cached for this server's session, so a
            // filter built this way searches sit-and-go tournaments.
            BLConstants constants = SessionDataCache.Instance[server].Constants;
            tourneyType = constants.TourneyTypes.SitAndGo;
        }

        /// <summary>
        /// Deserialization constructor; it sets none of this class's own fields itself and leaves
        /// that to the base constructor.
        /// </summary>
        protected BLBaseSitNGoHistoryFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {}

        /// <summary>
        /// Sets nothing itself, leaving the tourney type and all criteria to whatever the base
        /// class provides.
        /// </summary>
        protected BLBaseSitNGoHistoryFilter()
        {}

        [FilterCategory]
        [DisplayText("Addon cost")]
        [EditMaskString(EditMaskKeys.POSITIVE_RANGE_DECIMAL)]
        public BLDecimalRange AddonCost
        {
            get { return addonCost; }
            set { addonCost = value; }
        }

        [FilterCategory]
        [DisplayText(" - Addon fee")]
        [EditMaskString(EditMaskKeys.POSITIVE_RANGE_DECIMAL)]
        public BLDecimalRange AddonFee
        {
            get { return addonFee; }
            set { addonFee = value; }
        }

        [FilterCategory]
        [DisplayText(" - Addon to prize pool")]
        [EditMaskString(EditMaskKeys.POSITIVE_RANGE_DECIMAL)]
        public BLDecimalRange AddonPrizeFee
        {
            get { return addonPrizeFee; }
            set { addonPrizeFee = value; }
        }

        [FilterCategory]
        [DisplayText("Rebuy cost")]
        [EditMaskString(EditMaskKeys.POSITIVE_RANGE_DECIMAL)]
        public BLDecimalRange RebuyCost
        {
            get { return rebuyCost; }
            set { rebuyCost = value; }
        }

        [FilterCategory]
        [DisplayText(" - Rebuy fee")]
        [EditMaskString(EditMaskKeys.POSITIVE_RANGE_DECIMAL)]
        public BLDecimalRange RebuyFee
        {
            get { return rebuyFee; }
            set { rebuyFee = value; }
        }

        [FilterCategory]
        [DisplayText(" - Rebuy to prize pool")]
        [EditMaskString(EditMaskKeys.POSITIVE_RANGE_DECIMAL)]
        public BLDecimalRange RebuyPrizeFee
        {
            get { return rebuyPrizeFee; }
            set { rebuyPrizeFee = value; }
        }

        [FilterCategory]
        [DisplayText(" - Knockout bounty")]
        [EditMaskString(EditMaskKeys.POSITIVE_RANGE_DECIMAL)]
        [Feature(FeatureKeys.KNOCKOUT_TOURNAMENTS)]
        public BLDecimalRange KnockoutBounty
        {
            get { return knockoutBounty; }
            set { knockoutBounty = value; }
        }

        [FilterCategory]
        [DisplayText("Registered")]
        [EditMaskString(EditMaskKeys.POSITIVE_RANGE_INT)]
        public BLLongRange Registered
        {
            get { return registeredPlayers; }
            set { registeredPlayers = value; }
        }

        [FilterCategory]
        [DisplayText("Max players")]
        [EditMaskString(EditMaskKeys.POSITIVE_RANGE_INT)]
        public BLLongRange Players
        {
            get { return players; }
            set { players = value; }
        }

        [FilterCategory]
        [DisplayText("Sit'n'go ID")]
        [EditMaskString(EditMaskKeys.ALL_CHARACTERS_TRIM_20)]
        public string SitNGoId
        {
            // Stored in the base TournamentHistoryId; this property only gives it a sit-and-go
            // label.
            get { return TournamentHistoryId; }
            set { TournamentHistoryId = value; }
        }

        [FilterCategory]
        [DisplayText("Sit'n'go setting ID")]
        [EditMaskString(EditMaskKeys.ALL_CHARACTERS_TRIM_20)]
        public string SitNGoSettingId
        {
            // Stored in the base SettingIdString under a sit-and-go label.
            get { return SettingIdString; }
            set { SettingIdString = value; }
        }

        [FilterCategory]
        [DisplayText("Game")]
        public PokerChineseTournamentGamesMultiSelector GameType
        {
            get { return gameType; }
            set { gameType = value; }
        }

        [FilterCategory]
        [DisplayText("Currency")]
        public MultiPocketWalletSelector Wallets
        {
            get { return wallets; }
            set { wallets = value; }
        }

        [FilterCategory]
        [DisplayText("Series ID")]
        [EditMaskString(EditMaskKeys.ALL_CHARACTERS_TRIM_20)]
        public string SeriesId
        {
            // The setter parses the text into the GUID kept in seriesId through BLHelper, and the
            // getter formats that GUID back into its short string form.
            get { return BLHelper.GuidToShortString(seriesId); }
            set { seriesId = BLHelper.StringToGuid(value); }
        }

        [FilterCategory]
        [DisplayText("Series Name")]
        [EditMaskString(EditMaskKeys.ALL_CHARACTERS_TRIM_15)]
        public string SeriesName
        {
            get { return seriesName; }
            set { seriesName = value; }
        }

        [FilterCategory]
        [DisplayText("Overlay")]
        [EditMaskString(EditMaskKeys.POSITIVE_RANGE_DECIMAL)]
        public BLDecimalRange Overlay
        {
            get { return overlay; }
            set { overlay = value; }
        }

        public override BaseGamesMultiSelector GamesSelector
        {
            // Base-class hook for the game selector; here it is the gameType field, so a null
            // gameType makes InitFilter fail at the game-name step.
            get { return gameType; }
        }
        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            // A direct cast, so passing any other filter type throws InvalidCastException.
            var sitNGoFilter = (TPokerTournamentHistoryFilter) baseFilter;
            // Game names depend on the chosen wallets; wallets must be set, as it is dereferenced
            // here and in the next two lines.
            sitNGoFilter.gameNames = GamesSelector.GetGameNames(wallets.GetWallets()).ToArray();
            // Cash wallets and tournament-money wallets are sent as separate GUID arrays.
            sitNGoFilter.walletsForCashPockets = TLConverter.PrepareGuidArray(wallets.GetCashWallets());
            sitNGoFilter.walletsForTmPockets = TLConverter.PrepareGuidArray(wallets.GetTmWallets());
            sitNGoFilter.rebuyCost = TLConverter.PrepareDecimalRange(rebuyCost);
            sitNGoFilter.rebuyFee = TLConverter.PrepareDecimalRange(rebuyFee);
            sitNGoFilter.rebuyPrizeFee = TLConverter.PrepareDecimalRange(rebuyPrizeFee);
            sitNGoFilter.addonCost = TLConverter.PrepareDecimalRange(addonCost);
            sitNGoFilter.addonFee = TLConverter.PrepareDecimalRange(addonFee);
            sitNGoFilter.addonPrizeFee = TLConverter.PrepareDecimalRange(addonPrizeFee);
            sitNGoFilter.playersCount = TLConverter.PrepareLongRange(players);
            sitNGoFilter.registeredPlayers = TLConverter.PrepareLongRange(registeredPlayers);
            sitNGoFilter.knockoutBounty = TLConverter.PrepareDecimalRange(knockoutBounty);
            // Hand is inherited and copied as it is, with no conversion.
            sitNGoFilter.hand = Hand;
            sitNGoFilter.seriesId = TLConverter.PrepareGuid(seriesId);
            sitNGoFilter.seriesName = TLConverter.PrepareString(seriesName);
            sitNGoFilter.overlay = TLConverter.PrepareDecimalRange(overlay);
            // The base fields are filled last on the same object, and the base result is returned
            // to the caller.
            return base.InitFilter(baseFilter);
        }

        public override object GetTransport()
        {
            // A new transport on each call; InitFilter's return value is not used, and the fields
            // set on this object are what the caller receives.
            var transport = new TPokerTournamentHistoryFilter();
            InitFilter(transport);
            return transport;
        }
    }
}
