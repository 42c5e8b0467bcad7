/*
 * Holds the search criteria of the rummy table history report and turns them into a
 * TRummyTableFilter for the server. The server constructor seeds DatePeriod with the default
 * range, since the period's start value is marked required. Table and table setting ids are typed
 * as short strings but stored as parsed BLBaseGUID fields. GetTransport sends those ids along with
 * the game names for the selected currencies and the player login and short ID upload lists.
 * GetOrderProperties sets the order in which the criteria are laid out.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.BaseUI;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.Common;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.TablesHistory
{
    /// <summary>
    /// Filter for BLRummyTable class.
    /// </summary>
    [Serializable]
    [Paging]
    [ClassVersion("1.16")]
    class BLRummyTableFilter : BLReportBaseFilter
    {
        /// <summary>
        /// Player login.
        /// </summary>
        [FilterCategory]
        [DisplayText("Player")]
        [EditMaskString(EditMaskKeys.ALPHANUMERIC)]
        [UploadFilterDataText("logins")]
        [field: QueryFilterSelector(QueryFilterTypeKey.GamerLogin)]
        public UploadFilterData<string> PlayerLogin { get; set; }

        /// <summary>
        /// Player short ID.
        /// </summary>
        [FilterCategory]
        [DisplayText("Short ID")]
        [Feature(FeatureKeys.SHORT_ID)]
        [EditMaskString(EditMaskKeys.DIGITS)]
        [UploadFilterDataText("short IDs")]
        [field: QueryFilterSelector(QueryFilterTypeKey.GamerShortId)]
        public UploadFilterData<int?> PlayerShortId { get; set; }

        /// <summary>
        /// Table name.
        /// </summary>
        [FilterCategory]
        [DisplayText("Table name")]
        [EditMaskString(EditMaskKeys.ALPHANUMERIC)]
        public string TableName { get; set; }

        /// <summary>
        /// Date period.
        /// </summary>
        [FilterCategory]
        [DisplayText("Date period")]
        [FromValueRequired]
        public BLDateTimeRange DatePeriod { get; set; }

        /// <summary>
        /// Game type.
        /// </summary>
        [FilterCategory]
        [DisplayText("Game")]
        public RummyGamesMultiSelector GameType { get; set; }

        /// <summary>
        /// Currency.
        /// </summary>
        [FilterCategory]
        [DisplayText("Currency")]
        [field: GamesCurrencySelector(false)]
        public WalletGroupedMultiSelector MoneyType { get; set; }

        /// <summary>
        /// Stake + Fee.
        /// </summary>
        [FilterCategory]
        [DisplayText("Stake + Fee")]
        public BLDecimalPair StakeFee { get; set; }

        /// <summary>
        /// Table Id.
        /// </summary>
        [FilterCategory]
        [DisplayText("Table ID")]
        [EditMaskString(EditMaskKeys.GUID)]
        public string TableId
        {
            // The getter shows the stored id through BLHelper.GuidToShortString, and the setter
            // parses typed text with BLHelper.StringToGuid, so only the parsed id is kept, not the
            // typed string.
            get => BLHelper.GuidToShortString(tableId);
            set => tableId = BLHelper.StringToGuid(value);
        }

        /// <summary>
        /// Table setting Id.
        /// </summary>
        [FilterCategory]
        [DisplayText("Table setting ID")]
        [EditMaskString(EditMaskKeys.GUID)]
        public string TableSettingId
        {
            // Same round trip as TableId: the text is parsed into tableSettingId and shown back in
            // short form.
            get => BLHelper.GuidToShortString(tableSettingId);
            set => tableSettingId = BLHelper.StringToGuid(value);
        }


        /// <summary>
        /// Marked NonSerialized, so these parsed ids are left out when a formatter that honours the
        /// attribute serializes the filter.
        /// </summary>
        [NonSerialized]
        private BLBaseGUID tableId = null;

        [NonSerialized]
        private BLBaseGUID tableSettingId = null;

        protected BLRummyTableFilter() : base() { }

        protected BLRummyTableFilter(IServer server)
            : base(server)
        {
            DatePeriod = BLDateTimeRange.CreateDefaultRange();
        }

        /// <summary>
        /// Deserialization constructor; all restoring is left to the base class.
        /// </summary>
        protected BLRummyTableFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx) { }

        #region Override methods
        /// <summary>
        /// GameType and MoneyType are used without null checks, so both selectors must be set
        /// before this runs. Game names are narrowed to the wallets picked in MoneyType, and the
        /// single table setting id is wrapped into the array the transport expects.
        /// </summary>
        public override object GetTransport()
        {
            TRummyTableFilter result = new TRummyTableFilter
            {
                tableName = TLConverter.PrepareString(TableName),
                datePeriod = TLConverter.PrepareDateRange(DatePeriod, false),
                gameNames = GameType.GetGameNames(MoneyType.GetSelectedIds()).ToArray(),
                stake = TLConverter.PrepareDecimalRange(StakeFee),
                tableId = TLConverter.PrepareGuid(tableId),
                gameTableSettingsIds = TLConverter.PrepareGUIDArray(tableSettingId),
                login = new TGamerLogin(),
                shortId = new TGamerShortId()
            };

            // The empty TGamerLogin and TGamerShortId created above are filled here from the
            // upload lists, so they must exist before these calls.
            this.SetUploadFilterData(PlayerLogin, result.login);
            this.SetUploadFilterData(PlayerShortId, result.shortId);

            // The base InitFilter receives the transport last, after every field set in this
            // method.
            InitFilter(result);

            return result;
        }

        /// <summary>
        /// Layout order of the criteria, starting with the date period.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[]
            {
                nameof(DatePeriod),
                nameof(MoneyType),
                nameof(GameType),
                nameof(StakeFee),
                nameof(PlayerLogin),
                nameof(PlayerShortId),
                nameof(TableName),
                nameof(TableId),
                nameof(TableSettingId)
            };
        }
        #endregion Override methods
    }
}
