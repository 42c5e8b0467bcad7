/*
 * Holds the player mailing list criteria and builds the TMailingListFilter the server queries
 * with. Most criteria are private fields behind attributed properties. The player attribute and
 * favorite game selectors are auto-properties, and Feature attributes tie several criteria to
 * feature keys. GetTransport converts every criterion through TLConverter or the attribute
 * converter and adds the base filter's templateId as the letter template. It then fills the three
 * upload filters and calls InitFilter before returning the object itself. GetLinkedMailingListType
 * and GetOrderProperties give the base the email template type and the arrangement of the
 * criteria.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.LevelsFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.MailingList;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Tools.PlayerMailingList
{
	/// <summary>
	///     BL Filter for the player mailing list
	/// </summary>
	[Paging]
	[ClassVersion("1.0")]
	[Serializable]
	internal class BLMailingListFilter : BLMailingBaseFilter
	{
		#region Filter Values

		/// <summary>
		/// Numeric ranges. Balance and deposit sum are decimal ranges and deposit count is an int
		/// range, and each goes through its matching TLConverter range helper in GetTransport.
		/// </summary>
		private BLDecimalRange balance;
		private BLIntRangeFilter depositsCount;
		private BLDecimalRange depositsSum;

		/// <summary>
		/// Three upload-filter criteria, each tied to a QueryFilterTypeKey. GetTransport copies
		/// them into new TPlayerLogin, TPlayerEmail and TPlayerShortId objects.
		/// </summary>
		[QueryFilterSelector(QueryFilterTypeKey.PlayerEmail)]
		private UploadFilterData<string> email;

		[QueryFilterSelector(QueryFilterTypeKey.PlayerLogin)]
		private UploadFilterData<string> login;

		[QueryFilterSelector(QueryFilterTypeKey.PlayerShortId)]
		private UploadFilterData<int?> shortId;

		/// <summary>
		/// A date range converted with PrepareDateRange and a false second argument. The approval
		/// requests filter calls PrepareDateRange with the range alone.
		/// </summary>
		private BLDateRange haveOpenedAccount;
		private LevelsFilter levels;
		private FaceFilter networkNames;
		private BLLongRange notLoggedInFor;
		/// <summary>
		/// GetTransport reads GUIDs and both permanent include and exclude flags from playerGroups,
		/// so it must be non-null there, or the member access throws.
		/// </summary>
		private PlayerGroupsSelector playerGroups;
		/// <summary>
		/// Plain text passed through TLConverter.PrepareString. Its property uses the Text edit
		/// mask and is tied to the promotional codes feature key.
		/// </summary>
		private string registrationPromoCode;

		/// <summary>
		/// Sex and status are dictionary-backed selectors, both converted with PrepareGUIDArray(…,
		/// false, false), unlike levels and playerGroups, which use the helper's default arguments.
		/// </summary>
		[DictionarySelector("DYID_PLAYER_SEXTYPE")]
		private ListSelector sex;

		[DictionarySelector("SYNTH_MAILING_PLAYER_STATUS")]
		private ListSelector statusesSelector;

		#endregion

		#region Constructors

		/// <summary>
		/// A private constructor, so only code inside this class can create a filter bound to a
		/// server.
		/// </summary>
		private BLMailingListFilter(IServer server) : base(server) { }

		/// <summary>
		/// Needed because the base restores state from SerializationInfo; without this constructor
		/// a BLMailingListFilter cannot be deserialized.
		/// </summary>
		protected BLMailingListFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx) { }
		/// <summary>
		/// Protected, so only this class or a subclass can create a filter without a server.
		/// </summary>
		protected BLMailingListFilter() { }

		#endregion

		#region Properties

		[FilterCategory]
		[DisplayText("Player")]
		[EditMaskString(EditMaskKeys.Login)]
		[UploadFilterDataText("logins")]
		public UploadFilterData<string> Login
		{
			get => login;
			set => login = value;
		}

		[FilterCategory]
		[DisplayText("Short ID")]
		[Feature(Registrators.FeatureKeys.SHORT_ID)]
		[EditMaskString(EditMaskKeys.PositiveIntNumber)]
		[UploadFilterDataText("short IDs")]
		public UploadFilterData<int?> ShortId
		{
			get => shortId;
			set => shortId = value;
		}

		[FilterCategory]
		[DisplayText("Email")]
		[EditMaskString(EditMaskKeys.EmailAddresses)]
		[UploadFilterDataText("emails")]
		public UploadFilterData<string> Email
		{
			get => email;
			set => email = value;
		}

		[FilterCategory]
		[DisplayText("Face")]
		public FaceFilter NetworkNames
		{
			get => networkNames;
			set => networkNames = value;
		}

		[FilterCategory]
		[DisplayText("Status")]
		public ListSelector StatusesSelector
		{
			get => statusesSelector;
			set => statusesSelector = value;
		}

		[FilterCategory]
		[DisplayText(@"Sex")]
		[Feature(Registrators.FeatureKeys.SEX)]
		public ListSelector Sex
		{
			get => sex;
			set => sex = value;
		}

		[FilterCategory]
		[DisplayText("Level")]
		[Feature(Registrators.FeatureKeys.PLAYER_CP_LEVEL)]
		public LevelsFilter Levels
		{
			get => levels;
			set => levels = value;
		}

		[FilterCategory]
		[DisplayText("Player groups")]
		public PlayerGroupsSelector PlayerGroups
		{
			get => playerGroups;
			set => playerGroups = value;
		}

		[FilterCategory]
		[DisplayText("Player attributes")]
		public PlayerAttributesMultiSelector PlayerAttributes { get; set; }

		[FilterCategory]
		[DisplayText("Favorite game")]
		public FavoriteGameMultiSelector FavoriteGame { get; set; }

		[FilterCategory]
		[DisplayText("Balance")]
		[EditMaskString(EditMaskKeys.RealNumber)]
		public BLDecimalRange Balance
		{
			get => balance;
			set => balance = value;
		}

		[FilterCategory]
		[DisplayText("Number of deposits")]
		[Feature(Registrators.FeatureKeys.DEPOSITS)]
		[EditMaskString(EditMaskKeys.Number)]
		public BLIntRangeFilter DepositsCount
		{
			get => depositsCount;
			set => depositsCount = value;
		}

		[FilterCategory]
		[DisplayText("Total deposit amount")]
		[Feature(Registrators.FeatureKeys.DEPOSITS)]
		[EditMaskString(EditMaskKeys.RealNumber)]
		public BLDecimalRange DepositsSum
		{
			get => depositsSum;
			set => depositsSum = value;
		}

		/// <summary>
		/// The label text holds a line break, so the caption is split over two lines.
		/// </summary>
		[FilterCategory]
		[DisplayText("Not logged\nin for")]
		[EditMaskString(EditMaskKeys.Number)]
		public BLLongRange NotLoggedInFor
		{
			get => notLoggedInFor;
			set => notLoggedInFor = value;
		}

		[FilterCategory]
		[DisplayText("Have opened account")]
		public BLDateRange HaveOpenedAccount
		{
			get => haveOpenedAccount;
			set => haveOpenedAccount = value;
		}

		[FilterCategory]
		[DisplayText("Registration promo code")]
		[Feature(Registrators.FeatureKeys.PROMOTIONAL_CODES)]
		[EditMaskString(EditMaskKeys.Text)]
		public string RegistrationPromoCode
		{
			get => registrationPromoCode;
			set => registrationPromoCode = value;
		}

		#endregion

		#region Overriding

		public override object GetTransport()
		{
			// The attributes member is built from the player attribute and favorite game states in
			// one conversion. Both selectors must be non-null at this point, or reading States
			// throws.
			TMailingListFilter transportFilter =
				new TMailingListFilter
				{
					balance = TLConverter.PrepareDecimalRange(balance),
					depositsCount = TLConverter.PrepareInRangeFilter(depositsCount),
					depositsSum = TLConverter.PrepareDecimalRange(depositsSum),
					haveOpenedAccount = TLConverter.PrepareDateRange(haveOpenedAccount, false),
					notLoggedInFor = TLConverter.PrepareLongRange(notLoggedInFor),
					letterTemplate = TLConverter.PrepareGuid(templateId),
					userStatus = TLConverter.PrepareGUIDArray(statusesSelector, false, false),
					levelGuids = TLConverter.PrepareGUIDArray(levels),
					networkNames = TLConverter.PrepareNetworkNamesArray(networkNames),
					playerSexGuids = TLConverter.PrepareGUIDArray(sex, false, false),
					registrationPromoCode = TLConverter.PrepareString(registrationPromoCode),
					playerGroupGuids = TLConverter.PrepareGUIDArray(playerGroups),
					permanentlyIncludedInGroups = playerGroups.PermanentlyIncludedInGroups,
					permanentlyExcludedFromGroups = playerGroups.PermanentlyExcludedFromGroups,
					attributes = new PlayerAttributesFilterConverter(Server).ConvertToTransport(PlayerAttributes.States, FavoriteGame.States)
				};

			// SetUploadFilterData fills existing transport objects, so each is created first.
			transportFilter.login = new TPlayerLogin();
			// The upload filters are read through their properties, which return the login, email
			// and shortId fields.
			SetUploadFilterData(Login, transportFilter.login);
			transportFilter.email = new TPlayerEmail();
			SetUploadFilterData(Email, transportFilter.email);
			transportFilter.shortId = new TPlayerShortId();
			SetUploadFilterData(ShortId, transportFilter.shortId);

			// InitFilter's result is discarded and transportFilter itself is returned, unlike the
			// approval requests filter, which returns InitFilter's result.
			InitFilter(transportFilter);
			return transportFilter;
		}

		/// <summary>
		/// Ties the player mailing list to the MassPlayer email template type cached for this
		/// server's session.
		/// </summary>
		public override BLBaseGUID GetLinkedMailingListType() =>
			SessionDataCache.Instance[Server].Constants.EmailTemplateTypes.MassPlayer;

		public override string[] GetOrderProperties()
		{
			// Sixteen entries, one per criterion property. PlayerAttributes and FavoriteGame sit
			// between the group and balance criteria.
			return new[]
			{
				nameof(Login),
				nameof(ShortId),
				nameof(Email),
				nameof(NetworkNames),
				nameof(StatusesSelector),
				nameof(Sex),
				nameof(Levels),
				nameof(PlayerGroups),
				nameof(PlayerAttributes),
				nameof(FavoriteGame),
				nameof(Balance),
				nameof(DepositsCount),
				nameof(DepositsSum),
				nameof(NotLoggedInFor),
				nameof(HaveOpenedAccount),
				nameof(RegistrationPromoCode)
			};
		}

		#endregion
	}
}
