/*
 * The serializable filter behind the withdrawal history report. Each UI-editable property is
 * backed by a private field. InitFilter copies every field into a TWithdrawalFilter transport
 * through TLConverter helpers, then lets the base class finish. GetTransport is the entry point:
 * it creates a fresh transport and fills it. The cashout ID can be set either as a string through
 * CashoutID or directly through SetCashoutId.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters.Initiator;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes.Filters;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.CreditBacks
{
	[Serializable]
	[Paging]
	[ClassVersion("1.11")]
	internal class BLCreditBackFilter : BLCashOperationListFilter
	{
		private string externalId;

		private InitiatorFilters initiatorFilters;

		private BLBaseGUID internalId;

		private FaceFilter networkNames;

		private string paymentMeansNumber;

		/// <summary>
		/// Binds the selector's choices to the SYNTH_PAYMENT_SYSTEMS dictionary. statuses and
		/// userTypes are bound the same way to their own dictionaries.
		/// </summary>
		[DictionarySelector("SYNTH_PAYMENT_SYSTEMS", true)]
		private ListSelector paymentSystemTypes;

		private int? shortId;

		[DictionarySelector("DYID_TRANSACTION_STATUSES", true)]
		private ListSelector statuses;

		private string userLogin;

		[DictionarySelector("SYNTH_PLAYER_AND_AGENT_USER_TYPE", true)]
		private ListSelector userTypes;

		[FilterCategory]
		[DisplayText("Status")]
		public ListSelector Statuses
		{
			get
			{
				return statuses;
			}
			set
			{
				statuses = value;
			}
		}

		[FilterCategory]
		[DisplayText("Cashout ID")]
		[EditMaskString(EditMaskKeys.GUID)]
		public string CashoutID
		{
			get
			{
				// The GUID is stored internally and shown as a short string. The setter parses the
				// typed text back with BLHelper.StringToGuid.
				return BLHelper.GuidToShortString(cashoutId);
			}
			set
			{
				cashoutId = BLHelper.StringToGuid(value);
			}
		}

		[FilterCategory]
		[DisplayText("Payment means number")]
		[EditMaskString(EditMaskKeys.DEFAULT)]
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

		[FilterCategory]
		[DisplayText("Payment system")]
		public ListSelector PaymentSystemTypes
		{
			get
			{
				return paymentSystemTypes;
			}
			set
			{
				paymentSystemTypes = value;
			}
		}

		[FilterCategory]
		[DisplayText("Face")]
		public FaceFilter NetworkNames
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

		[FilterCategory]
		[DisplayText("Internal ID")]
		[EditMaskString(EditMaskKeys.DEFAULT)]
		public string InternalId
		{
			get
			{
				return BLHelper.GuidToShortString(internalId);
			}
			set
			{
				internalId = BLHelper.StringToGuid(value);
			}
		}

		[FilterCategory]
		[DisplayText("External ID")]
		[EditMaskString(EditMaskKeys.DEFAULT)]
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

		[FilterCategory]
		[DisplayText("Initiator")]
		[EditMaskString(EditMaskKeys.ADVANCED)]
		[InitiatorTypes(new InitiatorType[]
		{
			InitiatorType.Admin, InitiatorType.Player, InitiatorType.Agent, InitiatorType.Affiliate, InitiatorType.RemoteSystem
		})]
		public InitiatorFilters InitiatorFilters
		{
			get
			{
				return initiatorFilters;
			}
			set
			{
				initiatorFilters = value;
			}
		}

		[FilterCategory]
		[DisplayText("Short ID")]
		[Feature(new FeatureKeys[] { FeatureKeys.SHORT_ID })]
		[EditMaskString(EditMaskKeys.VISIBLE_ID)]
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

		[FilterCategory]
		[DisplayText("User")]
		[EditMaskString(EditMaskKeys.ADVANCED)]
		public string UserLogin
		{
			get
			{
				return userLogin;
			}
			set
			{
				userLogin = value;
			}
		}

		[FilterCategory]
		[DisplayText("User type")]
		[Feature(new FeatureKeys[] { FeatureKeys.AGENTS })]
		public ListSelector UserTypes
		{
			get
			{
				return userTypes;
			}
			set
			{
				userTypes = value;
			}
		}

		/// <summary>
		/// Unlike the other backing fields, this one is marked NonSerialized, so field-based
		/// serialization skips it.
		/// </summary>
		[NonSerialized]
		private BLBaseGUID cashoutId;

		[FilterCategory]
		[DisplayText("Player attributes")]
		public PlayerAttributesMultiSelector PlayerAttributes { get; set; }

		[FilterCategory]
		[DisplayText("Favorite game")]
		public FavoriteGameMultiSelector FavoriteGame { get; set; }

		/// <summary>
		/// Stores the GUID as given, skipping the string parsing done by the CashoutID setter.
		/// </summary>
		public void SetCashoutId(BLBaseGUID cashoutId)
		{
			this.cashoutId = cashoutId;
		}

		protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
		{
			// The cast requires a TWithdrawalFilter. GetTransport supplies one.
			TWithdrawalFilter filter = (TWithdrawalFilter)baseFilter;
			// Text fields go through PrepareString before they reach the transport.
			filter.userLogin = TLConverter.PrepareString(userLogin);
			filter.initiators = ConvertInitiatorFilters(InitiatorFilters);
			// Only statuses pass checkNone: false. The other selectors use the
			// converter default, so an empty selection may convert differently.
			filter.statuses = TLConverter.PrepareGUIDArray(statuses, checkAll: true, checkNone: false);
			filter.cashoutId = TLConverter.PrepareGuid(cashoutId);
			// The face selection is converted with its own network-names helper, not
			// PrepareGUIDArray.
			filter.faces = TLConverter.PrepareNetworkNamesArray(networkNames);
			filter.paymentSystemTypes = TLConverter.PrepareGUIDArray(paymentSystemTypes);
			filter.shortId = shortId;
			filter.internalId = TLConverter.PrepareGuid(internalId);
			filter.userTypes = TLConverter.PrepareGUIDArray(userTypes);
			filter.paymentMeansNumber = TLConverter.PrepareString(paymentMeansNumber);
			filter.externalId = TLConverter.PrepareString(externalId);
			// Both PlayerAttributes and FavoriteGame are dereferenced here, so they must be
			// non-null before InitFilter runs. The converter is built on the filter's Server.
			filter.playerAttributes = new PlayerAttributesFilterConverter(Server).ConvertToTransport(PlayerAttributes.States, FavoriteGame.States);
			// The withdrawal-specific fields are set first, then the base class fills its shared
			// fields on the same transport.
			return base.InitFilter(baseFilter);
		}

		public override object GetTransport()
		{
			// Each call builds a new transport object, so returned filters never share state.
			TWithdrawalFilter filter = new TWithdrawalFilter();
			InitFilter(filter);
			return filter;
		}

		public override string[] GetOrderProperties()
		{
			// 15 property names, giving the order in which the filter fields are displayed.
			return new string[15]
			{
				"ReportPeriodWithTime", "Wallets", "UserTypes", "UserLogin", "ShortId", "PaymentSystemTypes", "PaymentMeansNumber", "Statuses", "PlayerAttributes", "FavoriteGame",
				"CashoutID", "InternalId", "ExternalId", "InitiatorFilters", "NetworkNames"
			};
		}

		protected BLCreditBackFilter()
		{
		}

		protected BLCreditBackFilter(IServer server)
			: base(server)
		{
		}

		/// <summary>
		/// Deserialization is delegated entirely to the base class.
		/// </summary>
		protected BLCreditBackFilter(SerializationInfo si, StreamingContext ctx)
			: base(si, ctx)
		{
		}
	}
}
