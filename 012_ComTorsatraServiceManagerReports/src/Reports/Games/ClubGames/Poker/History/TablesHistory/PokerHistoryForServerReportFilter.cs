/*
 * Abstract filter base for the per-server poker history reports. It holds table, player, date,
 * stake, jackpot, hand, tag and currency criteria, and InitFilter copies all of them into a
 * TPokerTableFilter. A derived class must create that transport and pass it to InitFilter, which
 * fills the poker fields and then calls the base implementation. Table and table-setting ids are
 * kept as GUID objects and edited as short strings. Both are marked NonSerialized, so they come
 * back at their default after deserialization.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.TablesHistory
{
	using System;
	using Com.Torsatra.ServiceManager.Reports.Base;
	using Com.Torsatra.ServiceManager.Reports.Common;
	using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
	using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
	using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags;
	using Com.Torsatra.ServiceManager.Reports.Registrators;
	using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
	using Com.Torsatra.ServiceManager.BaseUI;
	using Com.Torsatra.ServiceManager.BizLogic;
	using Com.Torsatra.ServiceManager.TransportLayer;

    internal abstract class PokerHistoryForServerReportFilter : BLReportBaseFilter
    {
		[NonSerialized]
		private BLBaseGUID tableId;

		[NonSerialized]
		private BLBaseGUID tableSettingId;

		/// <summary>
		/// The query selector sits directly on the backing field here. Nickname and PlayerLogin get
		/// the same effect through the field: target on their auto-properties.
		/// </summary>
		[QueryFilterSelector(QueryFilterTypeKey.GamerShortId)]
		private UploadFilterData<int?> playerShortId;

		protected PokerHistoryForServerReportFilter()
        {
		}

        protected PokerHistoryForServerReportFilter(IServer server)
            : base(server)
        {
			// Only this constructor sets a default date period. The parameterless and
			// serialization constructors leave DatePeriod as it is.
			this.DatePeriod = BLDateTimeRange.CreateDefaultRange();
		}

        protected PokerHistoryForServerReportFilter(System.Runtime.Serialization.SerializationInfo si, System.Runtime.Serialization.StreamingContext ctx)
            : base(si, ctx)
        {
        }

		[FilterCategory]
		[DisplayText("Status")]
		[field: BooleanSelector("Closed", "Opened")]
		public BooleanSelector Status { get; set; }

		[FilterCategory]
		[DisplayText("Tags")]
		[Feature(FeatureKeys.TAGS)]
		public TagTokenFilter Tags { get; set; }

		[FilterCategory]
		[DisplayText("Nickname")]
		[EditMaskString(EditMaskKeys.SimpleStringEditable)]
		[UploadFilterDataText("nicknames")]
		[field: QueryFilterSelector(QueryFilterTypeKey.GamerNickname)]
		public UploadFilterData<string> Nickname { get; set; }

		[FilterCategory]
		[DisplayText("Player")]
		[EditMaskString(EditMaskKeys.SimpleStringEditable)]
		[UploadFilterDataText("logins")]
		[field: QueryFilterSelector(QueryFilterTypeKey.GamerLogin)]
		public UploadFilterData<string> PlayerLogin { get; set; }

		[FilterCategory]
		[DisplayText("Short ID")]
		[Feature(FeatureKeys.SHORT_ID)]
		[EditMaskString(EditMaskKeys.Int32Filter)]
		[UploadFilterDataText("short IDs")]
		public UploadFilterData<int?> PlayerShortId
		{
			get { return this.playerShortId; }
			set { this.playerShortId = value; }
		}

		[FilterCategory]
		[DisplayText("Name")]
		[EditMaskString(EditMaskKeys.SimpleStringEditable)]
		public string TableName { get; set; }

		[FilterCategory]
		[DisplayText("Date period")]
		[FromValueRequired]
		public BLDateTimeRange DatePeriod { get; set; }

		[FilterCategory]
		[DisplayText("High stake")]
		[EditMaskString(EditMaskKeys.Numeric)]
		public BLDecimalRange HighStakes { get; set; }

		[FilterCategory]
		[DisplayText("BBJ")]
		[Feature(FeatureKeys.BAD_BEAT_JACKPOT)]
		[EditMaskString(EditMaskKeys.SimpleStringEditable)]
		public string JackpotName { get; set; }

		[FilterCategory]
		[DisplayText("Hand #")]
		[EditMaskString(EditMaskKeys.NumericInt64)]
		public long? Hand { get; set; }

		[FilterCategory]
		[DisplayText("Currency")]
		[field: GamesCurrencySelector(false)]
		public WalletGroupedMultiSelector Wallets { get; set; }

		[FilterCategory]
		[DisplayText("Table ID")]
		[EditMaskString(EditMaskKeys.GuidFilter)]
		public string TableId
		{
			get
			{
				// The stored GUID is shown in short-string form, and the setter parses text back
				// into a GUID object.
				return this.tableId.GuidToShortString();
			}
			set
			{
				this.tableId = value.StringToGuid();
			}
		}

		[FilterCategory]
		[DisplayText("Table setting ID")]
		[EditMaskString(EditMaskKeys.GuidFilter)]
		public string TableSettingId
		{
			get
			{
				return this.tableSettingId.GuidToShortString();
			}
			set
			{
				this.tableSettingId = value.StringToGuid();
			}
		}

		/// <summary>
		/// Sets the setting id directly as a GUID object, without the string conversion used by the
		/// TableSettingId setter.
		/// </summary>
		public void SetTableSettingsId(BLBaseGUID tableSettingsId)
		{
			this.tableSettingId = tableSettingsId;
		}

		protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
			// The cast requires the caller to pass a TPokerTableFilter or a derived type; any
			// other type throws InvalidCastException.
			var transport = (TPokerTableFilter)baseFilter;
			transport.tableName = this.TableName.PrepareString();
			transport.datePeriod = this.DatePeriod.PrepareDateRange();
			transport.highStake = this.HighStakes.PrepareDecimalRange();
			transport.jackpotName = this.JackpotName.PrepareString();
			transport.hand = this.Hand;
			transport.tags = this.Tags.Tags;
			transport.finished = this.Status.Selected;
			transport.tableId = this.tableId.PrepareGuid();
			// The single setting id is turned into the array form the transport field expects.
			transport.gameTableSettingsIds = this.tableSettingId.PrepareGUIDArray();
			// Each upload-filter field gets a new transport object, which SetUploadFilterData then
			// fills from the matching property.
			transport.nickname = new TGamerNickname();
			this.SetUploadFilterData(this.Nickname, transport.nickname);
			transport.login = new TGamerLogin();
			this.SetUploadFilterData(this.PlayerLogin, transport.login);
			transport.shortId = new TGamerShortId();
			this.SetUploadFilterData(this.PlayerShortId, transport.shortId);

			// Base settings are applied after the poker-specific fields, and the base result is
			// returned to the caller.
			return base.InitFilter(transport);
        }
    }
}
