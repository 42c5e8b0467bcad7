/*
 * Filter of the chargebacks report. Its fields are edited as filter properties and turned into a
 * TChargebackFilter by GetTransport. The report period of the base class is relabeled as the
 * chargeback finish date period. GetOrderProperties fixes the order of the filter fields by
 * nameof, including the base class's Wallets. The serialization constructor passes straight to the
 * base class.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters.Initiator;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.ChargeBacks
{
	/// <summary>
	/// Filter of the chargebacks report, sent as a TChargebackFilter: the player chargeback
	/// criteria plus the user, short ID, user type and face ones.
	/// </summary>
	[Serializable,
	 Paging,
	 ClassVersion("1.0")]
	internal class BLChargebackFilter : BLOperationListFilter
	{
		/// <summary>
		/// The deposit id is kept as the edited string and is only converted to a GUID when the
		/// transport is built.
		/// </summary>
		private string depositId;
		private BLDateTimeRange depositStartPeriod;
		private InitiatorFilters initiatorFilters;
		private BLBaseGUID internalId;
		private FaceFilter networkNames;
		private string paymentMeansNumber;
		/// <summary>
		/// The DictionarySelector attributes on the two list selectors name the dictionaries they
		/// are filled from, and the second argument is true for both.
		/// </summary>
		[DictionarySelector("SYNTH_PAYMENT_SYSTEMS", true)]
		private ListSelector paymentSystemTypes;
		private int? shortId;
		private string userLogin;
		[DictionarySelector("SYNTH_PLAYER_AND_AGENT_USER_TYPE", true)]
		private ListSelector userTypes;

		[FilterCategory,
		 DisplayText("Deposit ID"),
		 EditMaskString(EditMaskKeys.GUID_EDIT_ALTERNATIVE)]
		public string DepositId
		{
			get { return depositId; }
			set { depositId = value; }
		}

		[FilterCategory,
		 DisplayText("Deposit start date period")]
		public BLDateTimeRange DepositStartPeriod
		{
			get { return depositStartPeriod; }
			set { depositStartPeriod = value; }
		}

		[FilterCategory,
		 DisplayText("Initiator"),
		 EditMaskString(EditMaskKeys.USERNAME_STRING),
		 InitiatorTypes(
			 InitiatorType.Admin,
			 InitiatorType.Player,
			 InitiatorType.Agent,
			 InitiatorType.Affiliate,
			 InitiatorType.RemoteSystem)]
		public InitiatorFilters InitiatorFilters
		{
			get { return initiatorFilters; }
			set { initiatorFilters = value; }
		}

		[FilterCategory,
		 DisplayText("Internal ID"),
		 EditMaskString(EditMaskKeys.GUID_EDIT)]
		public string InternalId
		{
			// The internal id is stored as a BLBaseGUID but edited as text: the getter formats it
			// with GuidToShortString and the setter parses it with StringToGuid.
			get { return BLHelper.GuidToShortString(internalId); }
			set { internalId = BLHelper.StringToGuid(value); }
		}

		[FilterCategory,
		 DisplayText("Face")]
		public FaceFilter NetworkNames
		{
			get { return networkNames; }
			set { networkNames = value; }
		}

		[FilterCategory,
		 DisplayText("Payment means number"),
		 EditMaskString(EditMaskKeys.GUID_EDIT),
		 AdminPermission("Show whole payment means number (instead of 4 last symbols)")]
		public string PaymentMeansNumber
		{
			get { return paymentMeansNumber; }
			set { paymentMeansNumber = value; }
		}

		[FilterCategory,
		 DisplayText("Payment systems")]
		public ListSelector PaymentSystemTypes
		{
			get { return paymentSystemTypes; }
			set { paymentSystemTypes = value; }
		}

		[FilterCategory,
		 DisplayText("Short ID"),
		 Feature(FeatureKeys.SHORT_ID),
		 EditMaskString(EditMaskKeys.VISIBLE_ID)]
		public int? ShortId
		{
			get { return shortId; }
			set { shortId = value; }
		}

		[FilterCategory,
		 DisplayText("User"),
		 EditMaskString(EditMaskKeys.ADVANCED)]
		public string UserLogin
		{
			get { return userLogin; }
			set { userLogin = value; }
		}

		[FilterCategory,
		 DisplayText("User type"),
		 Feature(FeatureKeys.AGENTS)]
		public ListSelector UserTypes
		{
			get { return userTypes; }
			set { userTypes = value; }
		}

		/// <summary>
		/// This overrides the base report period only to change its caption. It reads and writes
		/// ReportPeriodRange, so the base period sent to the server is the chargeback finish date
		/// range.
		/// </summary>
		[DisplayText("Chargeback finish date period")]
		public override BLDateTimeRange ReportPeriodWithTime
		{
			get => ReportPeriodRange;
			set => ReportPeriodRange = value;
		}

		protected BLChargebackFilter()
		{
		}

		protected BLChargebackFilter(IServer server) : base(server)
		{
		}

		/// <summary>
		/// Deserialization goes entirely through the base class, and no field of this class is read
		/// here.
		/// </summary>
		protected BLChargebackFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
		{
		}

		public override object GetTransport()
		{
			// Strings go through PrepareString and the list selectors through PrepareGUIDArray.
			// Initiators are converted by ConvertInitiatorFilters from the base class.
			var result = new TChargebackFilter
			{
				depositId = TLConverter.PrepareGuid(depositId),
				depositStartPeriod = TLConverter.PrepareDateRange(depositStartPeriod, false),
				faces = TLConverter.PrepareNetworkNamesArray(networkNames),
				initiators = ConvertInitiatorFilters(InitiatorFilters),
				internalId = TLConverter.PrepareGuid(internalId),
				paymentMeansNumber = TLConverter.PrepareString(paymentMeansNumber),
				paymentSystemTypes = TLConverter.PrepareGUIDArray(paymentSystemTypes),
				shortId = shortId,
				userLogin = TLConverter.PrepareString(userLogin),
				userTypes = TLConverter.PrepareGUIDArray(userTypes)
			};

			// InitFilter from the base class adds its own fields to the same transport object
			// after the chargeback fields are set.
			InitFilter(result);
			return result;
		}

		/// <summary>
		/// The nameof entries follow property renames. Wallets comes from the base class.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new string[]
			{
				nameof(ReportPeriodWithTime),
				nameof(DepositStartPeriod),
				nameof(Wallets),
				nameof(UserTypes),
				nameof(UserLogin),
				nameof(ShortId),
				nameof(PaymentSystemTypes),
				nameof(PaymentMeansNumber),
				nameof(DepositId),
				nameof(InternalId),
				nameof(InitiatorFilters),
				nameof(NetworkNames)
			};
		}
	}
}
