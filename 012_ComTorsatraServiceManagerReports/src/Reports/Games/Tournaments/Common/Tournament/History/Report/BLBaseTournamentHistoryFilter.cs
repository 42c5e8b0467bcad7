/*
 * Defines the shared filter for tournament history reports: it holds the user's criteria and turns
 * them into a transport filter for the server. GetTransport builds a
 * TAbstractTournamentHistoryFilter and hands it to InitFilter, which converts each field with
 * TLConverter and then lets the base class fill its own part. Tournament and setting ids are not
 * edited directly; they are set as short GUID strings or through SetSettingId. Subclasses supply
 * the games selector, can set tourneyType, and can change how the start date range is sent.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report
{
    #region BLBaseTournamentHistoryFilter
    [Serializable]
    abstract class BLBaseTournamentHistoryFilter : BLReportBaseFilter
    {
        #region Nested types, consts, enums, delegates, events
        #endregion

        #region Private data
        /// <summary>
        /// Excluded from field-based serialization; set through TournamentHistoryId and sent as a
        /// one-item GUID array.
        /// </summary>
        [NonSerialized]
        private BLBaseGUID tournamentId;

        /// <summary>
        /// Excluded from field-based serialization; set through SettingIdString or SetSettingId.
        /// </summary>
        [NonSerialized]
        private BLBaseGUID settingId;

        private BLDateTimeRange startDateRange;
        private BLDateTimeRange finishDateRange;

        private Nullable<long> hand;
        private BLDecimalRange buyInCost;
        private BLDecimalRange buyInPrizeFee;
        private BLDecimalRange buyInFee;

        private string name;

        private BLDecimalRange guaranteedPrize;

        /// <summary>
        /// Backs the Status filter; the selected entries are sent to the server as a GUID array.
        /// </summary>
        [DictionarySelector("DYID_TOURNAMENT_STATUS", true)]
        protected ListSelector statuses;

        private TagTokenFilter tags;
        /// <summary>
        /// Has no public property here, so only subclasses set it before InitFilter sends it as a
        /// single GUID.
        /// </summary>
        protected BLBaseGUID tourneyType;
        #endregion

        #region Public properties
        [FilterCategory, DisplayText("Start date")]
        public BLDateTimeRange StartDateRange
        {
            get { return startDateRange; }
            set { startDateRange = value; }
        }

        [FilterCategory, DisplayText("End date")]
        public BLDateTimeRange FinishDateRange
        {
            get { return finishDateRange; }
            set { finishDateRange = value; }
        }

        [FilterCategory, DisplayText("Hand #"), EditMaskString(EditMaskKeys.Integer)]
        public Nullable<long> Hand
        {
            get { return hand; }
            set { hand = value; }
        }

        /// <summary>
        /// Exposed as Caption but stored in name; it is sent as transport.caption.
        /// </summary>
        [FilterCategory, DisplayText("Name"), EditMaskString(EditMaskKeys.TextFilter)]
        public string Caption
        {
            get { return name; }
            set { name = value; }
        }

        [FilterCategory, DisplayText("Buy-in cost"), EditMaskString(EditMaskKeys.CommonCurrency)]
        public BLDecimalRange BuyInCost
        {
            get { return buyInCost; }
            set { buyInCost = value; }
        }

        [FilterCategory, DisplayText(" - Buy-in to prize pool"), EditMaskString(EditMaskKeys.CommonCurrency)]
        public BLDecimalRange BuyInPrizeFee
        {
            get { return buyInPrizeFee; }
            set { buyInPrizeFee = value; }
        }

        [FilterCategory, DisplayText(" - Buy-in fee"), EditMaskString(EditMaskKeys.CommonCurrency)]
        public BLDecimalRange BuyInFee
        {
            get { return buyInFee; }
            set { buyInFee = value; }
        }

        /// <summary>
        /// The feature attribute ties this field to the bounty jackpot feature; the value is sent
        /// as bountyJpName.
        /// </summary>
        [FilterCategory, DisplayText("Bounty JP name"), EditMaskString(EditMaskKeys.TextFilter), Feature(FeatureKeys.BOUNTY_JACKPOT)]
        public String BountyJpName { get; set; }

        /// <summary>
        /// Sent as buyInBountyJpFee, not under this property's own name.
        /// </summary>
        [FilterCategory, DisplayText(" - Bounty JP fee"), EditMaskString(EditMaskKeys.CommonCurrency), Feature(FeatureKeys.BOUNTY_JACKPOT)]
        public BLDecimalRange BountyJpFee { get; set; }

        [FilterCategory, DisplayText("Status")]
        public ListSelector Statuses
        {
            get { return statuses; }
            set { statuses = value; }
        }

        [FilterCategory, DisplayText("GTD"), EditMaskString(EditMaskKeys.CommonCurrency)]
        public BLDecimalRange GuaranteedPrize
        {
            get { return guaranteedPrize; }
            set { guaranteedPrize = value; }
        }

        [FilterCategory, DisplayText("Tags"), Feature(FeatureKeys.TAGS)]
        public TagTokenFilter Tags
        {
            get { return tags; }
            set { tags = value; }
        }

        /// <summary>
        /// Converts between the short string form and the GUID held in tournamentId, both ways
        /// through BLHelper.
        /// </summary>
        protected string TournamentHistoryId
        {
            get { return BLHelper.GuidToShortString(tournamentId); }
            set { tournamentId = BLHelper.StringToGuid(value); }
        }

        protected string SettingIdString
        {
            get { return BLHelper.GuidToShortString(settingId); }
            set { settingId = BLHelper.StringToGuid(value); }
        }

        #endregion
        #region Construction
        /// <summary>
        /// Leaves every range null, the start date range included.
        /// </summary>
        protected BLBaseTournamentHistoryFilter()
        {
        }

        /// <summary>
        /// Only this constructor seeds the start date range with a default; the other two leave it
        /// unset.
        /// </summary>
        protected BLBaseTournamentHistoryFilter(IServer server)
            : base(server)
        {
            startDateRange = BLDateTimeRange.CreateDefaultRange();
        }

        protected BLBaseTournamentHistoryFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }
        #endregion

        #region Public methods
        public void SetSettingId(BLBaseGUID settingId)
        {
            this.settingId = settingId;
        }

        /// <summary>
        /// The transport is created empty and all values are copied in by InitFilter, so any new
        /// field must be added there to reach the server.
        /// </summary>
        public override Object GetTransport()
        {
            TAbstractTournamentHistoryFilter transport = new TAbstractTournamentHistoryFilter();
            InitFilter(transport);
            
            return transport;
        }

        #endregion Public methods

        #region Abstract members
        #endregion

        #region Protected methods
        /// <summary>
        /// Used only for the start date range; the finish range is always prepared without it.
        /// </summary>
        protected virtual bool SendFutureToDateTime => false;

        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            // The cast throws if a caller passes a transport of an unrelated type, so subclasses
            // must pass this type or a subclass of it.
            TAbstractTournamentHistoryFilter transport = (TAbstractTournamentHistoryFilter)baseFilter;

            transport.startDate = TLConverter.PrepareDateRange(startDateRange, SendFutureToDateTime);
            transport.finishDate = TLConverter.PrepareDateRange(finishDateRange);
            transport.statuses = TLConverter.PrepareGUIDArray(statuses);
            transport.buyInCost = TLConverter.PrepareDecimalRange(buyInCost);
            transport.buyInFee = TLConverter.PrepareDecimalRange(buyInFee);
            transport.buyInPrizeFee = TLConverter.PrepareDecimalRange(buyInPrizeFee);
            transport.bountyJpName = TLConverter.PrepareString(BountyJpName);
            transport.buyInBountyJpFee = TLConverter.PrepareDecimalRange(BountyJpFee);

            transport.tournamentGuids = TLConverter.PrepareGUIDArray(tournamentId);
            transport.tournamentSettingsGuid = TLConverter.PrepareGuid(settingId);
            transport.caption = TLConverter.PrepareString(name);
            transport.tourneyType = TLConverter.PrepareGuid(tourneyType);
            transport.guaranteedPrize = TLConverter.PrepareDecimalRange(guaranteedPrize);
            // Unlike the other fields, tags is read directly rather than through TLConverter, so
            // it must be assigned before this call.
            transport.tags = tags.Tags;

            // The base class fills its shared fields last, and its return value is passed back to
            // the caller.
            return base.InitFilter(baseFilter);
        }
        #endregion
        #region Abstract properties
        /// <summary>
        /// Each concrete filter must supply the games selector used for its own game type.
        /// </summary>
        public abstract BaseGamesMultiSelector GamesSelector
        {
            get;
        }
        #endregion

        #region NonPublic data members
        #endregion

        #region NonPublic methods
        #endregion

        #region Properties
        #endregion
    }
    #endregion BLBaseTournamentHistoryFilter
}
