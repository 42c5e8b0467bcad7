/*
 * Holds the criteria a user can edit for a bonus history report and turns them into a
 * TPromotionsBonusHistoryFilter transport object. The base class declares every filter field and
 * property. GetTransport converts each value through TLConverter, copies the player login and
 * short ID upload data into new transport objects, and passes the result to InitFilter before
 * returning it. Three subclasses implement IGUIDListFilter, and each maps Ids onto a different
 * protected GUID list: agents, players or affiliates. Each subclass also returns its own, shorter
 * property order.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusHistory
{
	using System;
	using Com.Torsatra.ServiceManager.BaseUI;
	using Com.Torsatra.ServiceManager.BizLogic;
	using Com.Torsatra.ServiceManager.Reports.Base;
	using Com.Torsatra.ServiceManager.Reports.Common;
	using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
	using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
	using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
	using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters.Initiator;
	using Com.Torsatra.ServiceManager.Reports.Registrators;
	using Com.Torsatra.ServiceManager.TransportLayer;

	[ClassVersion("1.7")]
	[Paging]
	[Serializable]
	internal class BLPromotionsBonusHistoryFilter : BLReportBaseFilter
	{
		/// <summary>
		/// Marked NonSerialized. It is set only through BonusIdString or SetBonusId, and
		/// GetTransport sends it as the single-element source for bonusGuids.
		/// </summary>
		[NonSerialized]
		private BLBaseGUID bonusId;

		[FilterCategory]
		[DisplayText("Bonus ID")]
		[EditMaskString(EditMaskKeys.UniqueIdentifierMask)]
		public string BonusIdString
		{
			// The getter and setter both go through BLHelper, so the text the user sees and the
			// GUID that is stored follow BLHelper's short-string conversion rules.
			get { return BLHelper.GuidToShortString(bonusId); }
			set { bonusId = BLHelper.StringToGuid(value); }
		}

		/// <summary>
		/// GetTransport turns the selected reward types into GUIDs with PrepareGUIDArray and sends
		/// them as bonusTypes.
		/// </summary>
		[DictionarySelector("DYID_PROMO_BONUS_TYPE", true)]
		private Com.Torsatra.ServiceManager.ReportsBase.Selectors.ListSelector bonusTypes;

		private BLDateTimeRange creationDate;

		[FilterCategory]
		[DisplayText("Creation date period")]
		public BLDateTimeRange CreationDate
		{
			get => creationDate;
			set { creationDate = value; }
		}

		[FilterCategory]
		[DisplayText("Reward type")]
		public Com.Torsatra.ServiceManager.ReportsBase.Selectors.ListSelector BonusTypes
		{
			get => bonusTypes;
			set { bonusTypes = value; }
		}

		private FaceFilter faces;

		[FilterCategory]
		[DisplayText("Face")]
		public FaceFilter Faces
		{
			get => faces;
			set { faces = value; }
		}

		/// <summary>
		/// No public member of this class writes playerIds, agentIds or affiliateIds. Only a
		/// subclass's Ids property fills one of them, so the other two keep their default value
		/// when GetTransport runs. They are NonSerialized as well.
		/// </summary>
		[NonSerialized]
		protected BLGUIDList playerIds;

		[NonSerialized]
		protected BLGUIDList agentIds;

		[NonSerialized]
		protected BLGUIDList affiliateIds;

		/// <summary>
		/// This upload data is not assigned into the transport initializer. GetTransport copies it
		/// into a TPlayerLogin with SetUploadFilterData.
		/// </summary>
		[QueryFilterSelector(QueryFilterTypeKey.PlayerLogin)]
		private UploadFilterData<string> playerLogin;

		[QueryFilterSelector(QueryFilterTypeKey.PlayerShortId)]
		private UploadFilterData<int?> playerShortId;

		[FilterCategory]
		[DisplayText("Player")]
		[UploadFilterDataText("logins")]
		[EditMaskString(EditMaskKeys.PlayerLoginMask)]
		public UploadFilterData<string> PlayerLogin
		{
			get => playerLogin;
			set { playerLogin = value; }
		}

		[FilterCategory]
		[DisplayText("Short ID")]
		[Feature(FeatureKeys.SHORT_ID)]
		[EditMaskString(EditMaskKeys.UInt32Mask)]
		[UploadFilterDataText("short IDs")]
		public UploadFilterData<int?> PlayerShortId
		{
			get => playerShortId;
			set { playerShortId = value; }
		}

		/// <summary>
		/// Shown when either the AGENTS or the AFFILIATE feature is on (FeatureOperator.Or). Its
		/// backing field affiliateMask is declared further down and is sent as affiliateLogin.
		/// </summary>
		[FilterCategory]
		[DisplayText("Affiliate")]
		[Feature(FeatureOperator.Or, FeatureKeys.AGENTS, FeatureKeys.AFFILIATE)]
		[EditMaskString(EditMaskKeys.RealString100Mask)]
		public string AffiliateMask
		{
			get => affiliateMask;
			set { affiliateMask = value; }
		}

		[DictionarySelector("DYID_PROMO_TYPE", true)]
		private Com.Torsatra.ServiceManager.ReportsBase.Selectors.ListSelector promoTypes;

		[FilterCategory]
		[DisplayText("Promotion type")]
		public Com.Torsatra.ServiceManager.ReportsBase.Selectors.ListSelector PromoTypes
		{
			get => promoTypes;
			set { promoTypes = value; }
		}

		/// <summary>
		/// The second selector argument is false here but true for bonusTypes and promoTypes. All
		/// three are sent through PrepareGUIDArray in the same way.
		/// </summary>
		[DictionarySelector("DYID_PROMO_BONUS_HISTORY_TYPE", false)]
		private Com.Torsatra.ServiceManager.ReportsBase.Selectors.ListSelector recordTypes;

		[FilterCategory]
		[DisplayText("Operation type")]
		public Com.Torsatra.ServiceManager.ReportsBase.Selectors.ListSelector RecordTypes
		{
			get => recordTypes;
			set { recordTypes = value; }
		}

		private string affiliateMask;

		private InitiatorFilters initiatorFilters;

		[FilterCategory]
		[DisplayText("Initiator")]
		[EditMaskString(EditMaskKeys.RealString100Mask)]
		[InitiatorTypes(InitiatorType.Admin)]
		public InitiatorFilters InitiatorFilters
		{
			get => initiatorFilters;
			set { initiatorFilters = value; }
		}

		/// <summary>
		/// The protected constructors forward to the base class. The SerializationInfo overload is
		/// the one used when a saved filter is deserialized.
		/// </summary>
		protected BLPromotionsBonusHistoryFilter() { }
		protected BLPromotionsBonusHistoryFilter(IServer server) : base(server) { }
		protected BLPromotionsBonusHistoryFilter(System.Runtime.Serialization.SerializationInfo si, System.Runtime.Serialization.StreamingContext ctx) : base(si, ctx) { }

		/// <summary>
		/// Sets the GUID directly and skips the string parsing that BonusIdString does.
		/// </summary>
		public void SetBonusId(BLBaseGUID bonusId)
		{
			this.bonusId = bonusId;
		}

		public override object GetTransport()
		{
			// playerLogin and playerShortId start as empty transport objects because
			// SetUploadFilterData fills them in the next steps. Removing these initializers would
			// pass unset targets to those calls.
			var filter = new TPromotionsBonusHistoryFilter
			{
				bonusGuids = TLConverter.PrepareGUIDArray(bonusId),
				creationDate = TLConverter.PrepareDateRange(creationDate, false),
				bonusTypes = TLConverter.PrepareGUIDArray(bonusTypes),
				faces = TLConverter.PrepareNetworkNamesArray(faces),
				playerIds = TLConverter.PrepareGUIDArray(playerIds),
				agentIds = TLConverter.PrepareGUIDArray(agentIds),
				affiliateIds = TLConverter.PrepareGUIDArray(affiliateIds),
				promoTypes = TLConverter.PrepareGUIDArray(promoTypes),
				recordTypes = TLConverter.PrepareGUIDArray(recordTypes),
				affiliateLogin = TLConverter.PrepareString(affiliateMask),
				initiators = ConvertInitiatorFilters(InitiatorFilters),
				playerLogin = new TPlayerLogin(),
				playerShortId = new TPlayerShortId(),
			};
			SetUploadFilterData(PlayerLogin, filter.playerLogin);
			SetUploadFilterData(PlayerShortId, filter.playerShortId);
			// InitFilter is called only after every report-specific field is set, so the base
			// class receives the finished object.
			InitFilter(filter);
			return filter;
		}

		/// <summary>
		/// Sets the order in which filter properties are listed. nameof keeps the entries tied to
		/// the property names when a property is renamed. The order differs from the order of
		/// declaration.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new string[]
			{
				nameof(CreationDate),
				nameof(Faces),
				nameof(BonusIdString),
				nameof(PlayerLogin),
				nameof(PlayerShortId),
				nameof(AffiliateMask),
				nameof(InitiatorFilters),
				nameof(PromoTypes),
				nameof(BonusTypes),
				nameof(RecordTypes),
			};
		}
	}

	/// <summary>
	/// Agent variant. Ids reads and writes agentIds, and its property order leaves out
	/// AffiliateMask.
	/// </summary>
	[ClassVersion("1.4")]
	[Paging]
	[Serializable]
	internal class BLPromotionsBonusHistoryForAgentFilter : BLPromotionsBonusHistoryFilter, IGUIDListFilter
    {
		public BLPromotionsBonusHistoryForAgentFilter() { }
		public BLPromotionsBonusHistoryForAgentFilter(IServer server) : base(server) { }

		public BLPromotionsBonusHistoryForAgentFilter(System.Runtime.Serialization.SerializationInfo si, System.Runtime.Serialization.StreamingContext ctx) : base(si, ctx) { }

        /// <summary>
        /// The IGUIDListFilter list. It fills agentIds, which GetTransport then sends as agentIds.
        /// </summary>
        public BLGUIDList Ids
        {
            get => agentIds;
            set => agentIds = value;
        }

		public override string[] GetOrderProperties()
		{
			return new string[]
			{
				nameof(CreationDate),
				nameof(Faces),
				nameof(BonusIdString),
				nameof(PlayerLogin),
				nameof(PlayerShortId),
				nameof(InitiatorFilters),
				nameof(PromoTypes),
				nameof(BonusTypes),
				nameof(RecordTypes),
			};
		}
	}

	/// <summary>
	/// Player variant. Ids maps onto playerIds, and its property order leaves out PlayerLogin and
	/// PlayerShortId.
	/// </summary>
	[ClassVersion("1.8")]
	[Paging]
	[Serializable]
	internal class BLPromotionsBonusHistoryForPlayerFilter : BLPromotionsBonusHistoryFilter, IGUIDListFilter
	{
		public BLPromotionsBonusHistoryForPlayerFilter(IServer server) : base(server) { }
		public BLPromotionsBonusHistoryForPlayerFilter(System.Runtime.Serialization.SerializationInfo si, System.Runtime.Serialization.StreamingContext ctx) : base(si, ctx) { }

		public BLGUIDList Ids
		{
			get => playerIds;
			set => playerIds = value;
		}

		public override string[] GetOrderProperties()
		{
			return new string[]
			{
				nameof(CreationDate),
				nameof(Faces),
				nameof(BonusIdString),
				nameof(AffiliateMask),
				nameof(InitiatorFilters),
				nameof(PromoTypes),
				nameof(BonusTypes),
				nameof(RecordTypes),
			};
		}

		public BLPromotionsBonusHistoryForPlayerFilter() { }
	}

	/// <summary>
	/// Affiliate variant. Ids maps onto affiliateIds, and its property order leaves out
	/// AffiliateMask.
	/// </summary>
	[ClassVersion("1.4")]
	[Paging]
	[Serializable]
	internal class BLPromotionsBonusHistoryForWebmasterFilter : BLPromotionsBonusHistoryFilter, IGUIDListFilter
	{

		public BLPromotionsBonusHistoryForWebmasterFilter() { }
		public BLPromotionsBonusHistoryForWebmasterFilter(IServer server) : base(server) { }

		public BLPromotionsBonusHistoryForWebmasterFilter(System.Runtime.Serialization.SerializationInfo si, System.Runtime.Serialization.StreamingContext ctx) : base(si, ctx) { }

		public BLGUIDList Ids
		{
			get => affiliateIds;
			set => affiliateIds = value;
		}

		public override string[] GetOrderProperties()
		{
			return new string[]
			{
				nameof(CreationDate),
				nameof(Faces),
				nameof(BonusIdString),
				nameof(PlayerLogin),
				nameof(PlayerShortId),
				nameof(InitiatorFilters),
				nameof(PromoTypes),
				nameof(BonusTypes),
				nameof(RecordTypes),
			};
		}
	}
}
