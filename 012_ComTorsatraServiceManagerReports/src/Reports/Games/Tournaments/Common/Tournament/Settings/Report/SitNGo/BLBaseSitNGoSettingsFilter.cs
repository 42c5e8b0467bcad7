/*
 * Filter for sit-and-go setting reports. It holds user-entered ranges for knockout bounty, addon
 * and rebuy amounts, plus game, currency wallet and series criteria. The server constructor pins
 * the base tourneyType to sit-and-go, using the constants cached for that server. GetTransport
 * creates a fresh TPokerTournamentSettingsFilter and passes it to InitFilter. InitFilter writes
 * the sit-and-go fields, then hands the same object to the base InitFilter for the common fields.
 */
using System.Linq;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.Report.SitNGo
{
    [ClassVersion("1.0")]
    internal abstract class BLBaseSitNGoSettingsFilter : BLBaseTournamentSettingsFilter
    {
        /// <summary>
        /// Kept as a GUID; the SeriesId property exposes it to the editor as a short string.
        /// </summary>
        private BLBaseGUID seriesId;

        protected BLBaseSitNGoSettingsFilter()
        {
        }

        protected BLBaseSitNGoSettingsFilter(IServer server)
            : base(server)
        {
            // The session cache is indexed by server, so each server's own sit-and-go constant is
            // used.
            BLSessionData cache = SessionDataCache.Instance[server];
            tourneyType = cache.Constants.TourneyTypes.SitAndGo;
        }

        /// <summary>
        /// Restores state through the base only; tourneyType is not reassigned here.
        /// </summary>
        protected BLBaseSitNGoSettingsFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        /// <summary>
        /// Tied to the knockout tournaments feature key.
        /// </summary>
        [FilterCategory]
        [DisplayText(" - Knockout bounty")]
        [FeatureAttribute(FeatureKeys.KNOCKOUT_TOURNAMENTS)]
        [EditMaskString(EditMaskKeys.Integer)]
        public BLDecimalRange KnockoutBounty { get; set; }

        [FilterCategory]
        [DisplayText("Addon cost")]
        [EditMaskString(EditMaskKeys.Integer)]
        public BLDecimalRange AddonCost { get; set; }

        [FilterCategory]
        [DisplayText(" - Addon to prize pool")]
        [EditMaskString(EditMaskKeys.Integer)]
        public BLDecimalRange AddonPrizeFee { get; set; }

        [FilterCategory]
        [DisplayText(" - Addon fee")]
        [EditMaskString(EditMaskKeys.Integer)]
        public BLDecimalRange AddonFee { get; set; }

        [FilterCategory]
        [DisplayText("Rebuy cost")]
        [EditMaskString(EditMaskKeys.Integer)]
        public BLDecimalRange RebuyCost { get; set; }

        [FilterCategory]
        [DisplayText(" - Rebuy to prize pool")]
        [EditMaskString(EditMaskKeys.Integer)]
        public BLDecimalRange RebuyPrizeFee { get; set; }

        [FilterCategory]
        [DisplayText(" - Rebuy fee")]
        [EditMaskString(EditMaskKeys.Integer)]
        public BLDecimalRange RebuyFee { get; set; }

        [FilterCategory]
        [DisplayText("Game")]
        public PokerChineseTournamentGamesMultiSelector GameType { get; set; }

        /// <summary>
        /// The field: target puts the selector attribute on the backing field, not on the property.
        /// </summary>
        [FilterCategory]
        [DisplayText("Currency")]
        [field: GamesCurrencySelector(false)]
        public MultiPocketWalletSelector Wallets { get; set; }

        [FilterCategory]
        [DisplayText("Series ID")]
        [EditMaskString(EditMaskKeys.Guid)]
        public string SeriesId
        {
            // Reading converts the stored GUID to a short string, and writing parses it back
            // through BLHelper. Text typed here only matters once it survives that parse.
            get => BLHelper.GuidToShortString(seriesId);
            set => seriesId = BLHelper.StringToGuid(value);
        }

        [FilterCategory]
        [DisplayText("Series Name")]
        [EditMaskString(EditMaskKeys.Name)]
        public string SeriesName { get; set; }

        /// <summary>
        /// Base filter code reaches the game selection through this override, so it sees GameType.
        /// </summary>
        public override BaseGamesMultiSelector GamesSelector => GameType;

        public override object GetTransport()
        {
            // InitFilter changes the object in place, so its return value is not needed here.
            TPokerTournamentSettingsFilter filter = new TPokerTournamentSettingsFilter();
            InitFilter(filter);
            return filter;
        }

        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            // Callers must pass a TPokerTournamentSettingsFilter; any other TBaseFilter subtype
            // makes this cast throw InvalidCastException.
            TPokerTournamentSettingsFilter filter = (TPokerTournamentSettingsFilter)baseFilter;
            // Game names are looked up against the currently selected wallets, so Wallets must be
            // set before this runs.
            filter.gameNames = GamesSelector.GetGameNames(Wallets.GetWallets()).ToArray();
            // Cash-pocket and tm-pocket wallets go into separate arrays.
            filter.walletsForCashPockets = TLConverter.PrepareGuidArray(Wallets.GetCashWallets());
            filter.walletsForTmPockets = TLConverter.PrepareGuidArray(Wallets.GetTmWallets());

            filter.rebuyCost = TLConverter.PrepareDecimalRange(RebuyCost);
            filter.rebuyFee = TLConverter.PrepareDecimalRange(RebuyFee);
            filter.rebuyPrizeFee = TLConverter.PrepareDecimalRange(RebuyPrizeFee);

            filter.addonCost = TLConverter.PrepareDecimalRange(AddonCost);
            filter.addonFee = TLConverter.PrepareDecimalRange(AddonFee);
            filter.addonPrizeFee = TLConverter.PrepareDecimalRange(AddonPrizeFee);

            filter.knockoutBounty = TLConverter.PrepareDecimalRange(KnockoutBounty);

            // Sends the parsed GUID held in seriesId, not the SeriesId text.
            filter.seriesId = TLConverter.PrepareGuid(seriesId);
            filter.seriesName = TLConverter.PrepareString(SeriesName);
            // The base runs last and returns the same filter object.
            return base.InitFilter(baseFilter);
        }
    }
}
