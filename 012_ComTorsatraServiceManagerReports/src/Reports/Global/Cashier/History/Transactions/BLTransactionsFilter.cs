/*
 * Collects the filter settings of the transaction history report and converts them into a
 * TTransactionFilter request. Private fields back most properties, while PlayerAttributes and
 * FavoriteGame are auto-properties. Every property is tagged for the filter tab, and some are also
 * gated by feature keys. GetTransport reads all of them when it is called and converts each one:
 * list selectors to GUID arrays, text to prepared strings, the internal ID to a GUID and the face
 * filter to network names. It then hands the object to the base InitFilter. GetOrderProperties
 * lists the property names as plain strings.
 */
using System;
using System.Runtime.CompilerServices;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters.Initiator;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes.Filters;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Transactions
{
	[ClassVersion("1.18")]
	[Paging]
	[Serializable]
	internal class BLTransactionsFilter : BLRepPeriodWithTimeFilter
	{
		#region Filter tab

		#region User type

		/// <summary>
		/// Each DictionarySelector field here is a ListSelector that GetTransport turns into a GUID
		/// array, except currency, which becomes a currency code array.
		/// </summary>
		[DictionarySelector("SYNTH_TRANSACTION_USER_TYPE", true)]
		private ListSelector userType;

		#endregion

		#region Payment systems

		[DictionarySelector("SYNTH_PAYMENT_SYSTEMS", true)]
		private ListSelector systemsSelector;

		#endregion

		#region Statuses

		[DictionarySelector("DYID_TRANSACTION_STATUSES", true)]
		private ListSelector statusesSelector;

		#endregion

		#region Operation type

		[DictionarySelector("DYID_TRANSACTION_OPERATIONS", true)]
		private ListSelector operationType;

		#endregion

		#region Initiator filters

		/// <summary>
		/// GetTransport reads this through the InitiatorFilters property rather than the field, but
		/// both refer to the same value, which goes through ConvertInitiatorFilters.
		/// </summary>
		private InitiatorFilters initiatorFilters;

		#endregion

		#region User's login mask

		private string userLoginMask;

		#endregion

		#region External ID

		private string externalId;

		#endregion

		#region Payment means number

		private string paymentMeansNumber;

		#endregion

		#region Faces

		private FaceFilter networkNames;

		#endregion

		#region Internal ID

		/// <summary>
		/// This is the only field marked NonSerialized, so the runtime's field serialization leaves
		/// it out while the other filter values are written.
		/// </summary>
		[NonSerialized]
		private string internalId;
		#endregion

		#region Short ID

		/// <summary>
		/// Copied into the request as it is, with no conversion, so a null value stays null.
		/// </summary>
		private int? shortId;

		#endregion

		#region Currency

		[DictionarySelector("SYNTH_CURRENCY", true)]
		private ListSelector currency;

		#endregion
		#endregion

		#region Constructors

		/// <summary>
		/// The constructors add nothing of their own. All fields start null, and the two
		/// auto-properties are not created here.
		/// </summary>
		protected BLTransactionsFilter()
		{
		}

		protected BLTransactionsFilter(IServer server) : base(server)
		{
		}

		protected BLTransactionsFilter(
			System.Runtime.Serialization.SerializationInfo si,
			System.Runtime.Serialization.StreamingContext ctx) : base(si, ctx)
		{
		}

		#endregion
		
		#region Methods

		public override object GetTransport()
		{
			// Values are read at call time, so a request that has already been built does not
			// follow later edits. The player attributes part builds a new converter for Server and
			// reads PlayerAttributes.States and FavoriteGame.States. Both auto-properties must
			// therefore be assigned before this runs, or the call fails with a null reference.
			var filter = new TTransactionFilter
				             {
					             status = TLConverter.PrepareGUIDArray(statusesSelector),
					             paymentSystemType = TLConverter.PrepareGUIDArray(systemsSelector),
					             operationType = TLConverter.PrepareGUIDArray(operationType),
					             initiators = ConvertInitiatorFilters(InitiatorFilters),
					             userLogin = TLConverter.PrepareString(userLoginMask),
					             userType = TLConverter.PrepareGUIDArray(userType),
					             externalId = TLConverter.PrepareString(externalId),
					             paymentMeansNumber = TLConverter.PrepareString(paymentMeansNumber),
					             faces = TLConverter.PrepareNetworkNamesArray(networkNames),
					             internalId = TLConverter.PrepareGuid(internalId),
					             shortId = shortId,
					             currency = TLConverter.PrepareCurrencyCodeArray(currency),
					             playerAttributes = new PlayerAttributesFilterConverter(Server).ConvertToTransport(PlayerAttributes.States, FavoriteGame.States)
				             };

			// Called last, on the filled object that is then returned, so whatever the base class
			// adds goes out with the request.
			InitFilter(filter);
			return filter;
		}

        #region Filters sets

		#region Statuses
        [FilterCategory]
		[DisplayText("Statuses")]
		public ListSelector StatusesSelector
		{
			get
			{
				return statusesSelector;
			}
			set
			{
				statusesSelector = value;
			}
		}
		#endregion
        
		#region Initiator filters

		/// <summary>
		/// InitiatorTypes lists the four initiator kinds offered by this filter: admin, player,
		/// agent and affiliate.
		/// </summary>
		[DescriptionText("Transaction initiator")]
		[FilterCategory]
		[DisplayText("Initiator")]
		[EditMaskString(EditMaskKeys.STRING44)]
		[InitiatorTypes(InitiatorType.Admin, InitiatorType.Player, InitiatorType.Agent, InitiatorType.Affiliate)]
		public InitiatorFilters InitiatorFilters
		{
			get { return initiatorFilters; }
			set { initiatorFilters = value; }
		}

		#endregion

		#region User type
		/// <summary>
		/// The Feature attribute combines the AGENTS and AFFILIATE keys with FeatureOperator.Or,
		/// the same pairing used on BLTransaction.UserType.
		/// </summary>
		[FilterCategory]
		[DisplayText("User type")]
		[Feature(FeatureOperator.Or, FeatureKeys.AGENTS, FeatureKeys.AFFILIATE)]
		public ListSelector UserType
		{
			get
			{
				return userType;
			}
			set
			{
				userType = value;
			}
		}
		#endregion

		#region Payment systems
		[FilterCategory]
		[DisplayText("Payment systems")]
		public ListSelector SystemsSelector
		{
			get
			{
				return systemsSelector;
			}
			set
			{
				systemsSelector = value;
			}
		}
		#endregion

		#region Operation type
		[DescriptionText("Operation type")]
		[FilterCategory]
		[DisplayText("Operation")]
		public ListSelector OperationType
		{
			get
			{
				return operationType;
			}
			set
			{
				operationType = value;
			}
		}
		#endregion

		#region User's login mask
		[FilterCategory]
		[DisplayText("User")]
		[EditMaskString(EditMaskKeys.STRING44)]
		public string UserLoginMask
		{
			get
			{
				return userLoginMask;
			}
			set
			{
				userLoginMask = value;
			}
		}
		#endregion

		#region External ID
		[FilterCategory]
		[DisplayText("External ID")]
		[EditMaskString(EditMaskKeys.STRING)]
		public string ExternalId
		{
			get
			{
				return externalId;
			}
			set
			{
				externalId = value;
			}
		}
		#endregion

		#region Payment means number
		/// <summary>
		/// The AdminPermission text is about showing the whole payment means number instead of only
		/// its last four symbols. The filter value itself is sent through PrepareString, like the
		/// other text filters.
		/// </summary>
		[FilterCategory]
		[DisplayText("Payment means number")]
		[EditMaskString(EditMaskKeys.STRING)]
		[AdminPermission("Show whole payment means number (instead of 4 last symbols)")]
		public string PaymentMeansNumber
		{
			get
			{
				return paymentMeansNumber;
			}
			set
			{
				paymentMeansNumber = value;
			}
		}
		#endregion

		#region Face
		[FilterCategory]
		[DisplayText("Face")]
		public FaceFilter Network
		{
			get
			{
				return networkNames;
			}
			set
			{
				networkNames = value;
			}
		}
		#endregion

		#region ShortId
		[FilterCategory]
		[Feature(FeatureKeys.SHORT_ID)]
		[DisplayText("Short ID")]
		[EditMaskString(EditMaskKeys.INTEGER)]
		public int? ShortId
		{
			get
			{
				return shortId;
			}
			set
			{
				shortId = value;
			}
		}
		#endregion

		#region InternalId
		/// <summary>
		/// Kept as text, checked only by the GUID edit mask; GetTransport converts it with
		/// PrepareGuid.
		/// </summary>
		[FilterCategory]
		[DisplayText("Internal ID")]
		[EditMaskString(EditMaskKeys.GUID)]
		public string InternalId
		{
			get
			{
				return internalId;
			}
			set
			{
				internalId = value;
			}
		}
		#endregion

		#region Currency
		[FilterCategory]
		[DisplayText("Currency")]
		public ListSelector Currency
		{
			get
			{
				return currency;
			}
			set
			{
				currency = value;
			}
		}
		#endregion

		#region Player attributes
		/// <summary>
		/// Has no initial value. GetTransport dereferences its States, and does the same for
		/// FavoriteGame.
		/// </summary>
		[FilterCategory]
		[DisplayText("Player attributes")]
		public PlayerAttributesMultiSelector PlayerAttributes { get; set; }
		#endregion

		#region Favorite Game
		[FilterCategory]
		[DisplayText("Favorite game")]
		public FavoriteGameMultiSelector FavoriteGame { get; set; }
		#endregion

        #endregion

		/// <summary>
		/// ReportPeriodWithTime comes first. Because the names are plain strings, renaming a
		/// property means changing its matching entry here too.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new[] { "ReportPeriodWithTime", "Currency", "UserType", "UserLoginMask", "ShortId", "SystemsSelector", "PaymentMeansNumber", "StatusesSelector", "PlayerAttributes", "FavoriteGame", "OperationType", "InternalId", "ExternalId", "InitiatorFilters", "Network" };
		}

        #endregion
	}
}
