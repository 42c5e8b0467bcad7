/*
 * Serializable, paged filter for listing a player's credit-backs. Its fields are edited through UI
 * attributes. Cashout ID, like Internal ID, is held as a GUID and shown as a short string. The
 * cashout ID is not serialized and can also be set directly through SetCashoutId. GetTransport
 * creates an empty TPlayerWithdrawalFilter and runs it through the overridden InitFilter. That
 * method writes this class's fields first and then passes the same object to the base InitFilter
 * for the inherited ones. Because the work happens in InitFilter, it depends on receiving a
 * TPlayerWithdrawalFilter. GetOrderProperties sets the editor order, including the inherited
 * ReportPeriodWithTime and Wallets.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters.Initiator;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.CreditBacks
{
	[Serializable,
	 Paging,
	 ClassVersion("1.10")]
	internal class BLPlayerCreditBacksFilter : BLCashOperationListFilter
	{
		/// <summary>
		/// Marked NonSerialized, so a saved and restored filter comes back with no cashout ID.
		/// </summary>
		[NonSerialized]
		private BLBaseGUID cashoutId;
		private string externalId;
		private InitiatorFilters initiatorFilters;
		private BLBaseGUID internalId;
		private string paymentMeansNumber;
		/// <summary>
		/// Payment-system options come from the SYNTH_PAYMENT_SYSTEMS dictionary.
		/// </summary>
		[DictionarySelector("SYNTH_PAYMENT_SYSTEMS", true)]
		private ListSelector paymentSystemTypes;
		/// <summary>
		/// Status options come from the DYID_TRANSACTION_STATUSES dictionary.
		/// </summary>
		[DictionarySelector("DYID_TRANSACTION_STATUSES", true)]
		private ListSelector statuses;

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
		 DisplayText("Payment system")]
		public ListSelector PaymentSystemTypes
		{
			get { return paymentSystemTypes; }
			set { paymentSystemTypes = value; }
		}

		[FilterCategory,
		 DisplayText("Internal ID"),
		 EditMaskString(EditMaskKeys.GUID_EDIT)]
		public string InternalId
		{
			get { return BLHelper.GuidToShortString(internalId); }
			set { internalId = BLHelper.StringToGuid(value); }
		}

		[FilterCategory,
		 DisplayText("External ID"),
		 EditMaskString(EditMaskKeys.GUID_EDIT)]
		public string ExternalId
		{
			get { return externalId; }
			set { externalId = value; }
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
		 DisplayText("Status")]
		public ListSelector Statuses
		{
			get { return statuses; }
			set { statuses = value; }
		}

		[FilterCategory,
		 DisplayText("Cashout ID"),
		 EditMaskString(EditMaskKeys.GUID_EDIT_ALTERNATIVE)]
		public string CashoutID
		{
			// Shown as a short string and parsed back to a GUID, mirroring InternalId.
			get { return BLHelper.GuidToShortString(cashoutId); }
			set { cashoutId = BLHelper.StringToGuid(value); }
		}

		/// <summary>
		/// Sets the GUID directly, without the string round trip the CashoutID setter performs.
		/// </summary>
		public void SetCashoutId(BLBaseGUID cashoutId)
		{
			this.cashoutId = cashoutId;
		}

		protected BLPlayerCreditBacksFilter()
		{
		}

		protected BLPlayerCreditBacksFilter(IServer server) : base(server)
		{
		}

		/// <summary>
		/// Leaves restoring to the base class; cashoutId stays at its default because it is not
		/// serialized.
		/// </summary>
		protected BLPlayerCreditBacksFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
		{
		}

		public override object GetTransport()
		{
			// Starts with an empty transport object; all fields are filled by InitFilter below.
			var result = new TPlayerWithdrawalFilter();
			InitFilter(result);
			return result;
		}

		protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
		{
			// The cast throws InvalidCastException if anything other than a
			// TPlayerWithdrawalFilter is passed in.
			var result = (TPlayerWithdrawalFilter)baseFilter;
			result.initiators = ConvertInitiatorFilters(InitiatorFilters);
			result.statuses = TLConverter.PrepareGUIDArray(statuses, false);
			result.cashoutId = TLConverter.PrepareGuid(cashoutId);
			result.paymentSystemTypes = TLConverter.PrepareGUIDArray(paymentSystemTypes);
			result.internalId = TLConverter.PrepareGuid(internalId);
			result.paymentMeansNumber = TLConverter.PrepareString(paymentMeansNumber);
			result.externalId = TLConverter.PrepareString(externalId);
			// Runs after this class's fields are set, so the base class fills the inherited fields
			// on the same object.
			return base.InitFilter(baseFilter);
		}

		public override string[] GetOrderProperties()
		{
			// Editor order; ReportPeriodWithTime and Wallets are inherited from the base filter.
			return new[] { nameof(ReportPeriodWithTime),
				nameof(Wallets),
				nameof(PaymentSystemTypes),
				nameof(PaymentMeansNumber),
				nameof(Statuses),
				nameof(CashoutID),
				nameof(InternalId),
				nameof(ExternalId),
				nameof(InitiatorFilters) };
		}
	}
}
