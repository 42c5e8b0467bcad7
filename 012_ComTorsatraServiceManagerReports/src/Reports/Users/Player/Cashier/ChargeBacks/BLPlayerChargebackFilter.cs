/*
 * Serializable, paged filter that an admin fills in to list one player's chargebacks. Most
 * properties wrap a private field that the UI edits through the attributes on it. GetTransport
 * turns those fields into a TPlayerChargebackFilter, converting each UI value into its transport
 * form. It then calls InitFilter on the same object so the base class can add the fields it owns.
 * Internal ID is held as a GUID but edited as a short string. Deposit ID stays raw text until the
 * transport is built. The report period is the base range under a chargeback-specific caption.
 * GetOrderProperties fixes the field order, including the inherited Wallets.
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

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.ChargeBacks
{
	[Serializable,
	 Paging,
	 ClassVersion("1.4")]
	internal class BLPlayerChargebackFilter : BLOperationListFilter
	{
		/// <summary>
		/// Holds exactly what the user typed; it becomes a GUID only inside GetTransport via
		/// PrepareGuid.
		/// </summary>
		private string depositId;
		private BLDateTimeRange depositStartPeriod;
		private InitiatorFilters initiatorFilters;
		private BLBaseGUID internalId;
		private string paymentMeansNumber;
		/// <summary>
		/// Options for this selector are filled from the SYNTH_PAYMENT_SYSTEMS dictionary.
		/// </summary>
		[DictionarySelector("SYNTH_PAYMENT_SYSTEMS", true)]
		private ListSelector paymentSystemTypes;

		[FilterCategory,
		 DisplayText("Deposit ID"),
		 EditMaskString(EditMaskKeys.GUID_EDIT_ALTERNATIVE)]
		public string DepositId
		{
			get { return depositId; }
			set { depositId = value; }
		}

		[FilterCategory,
		 DisplayText("Deposit finish date period")]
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
			// The backing field is a GUID; the getter and setter convert to and from the short
			// string form shown in the editor.
			get { return BLHelper.GuidToShortString(internalId); }
			set { internalId = BLHelper.StringToGuid(value); }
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

		[DisplayText("Chargeback finish date period")]
		public override BLDateTimeRange ReportPeriodWithTime
		{
			// Redirects the inherited time-range property to ReportPeriodRange, so the chargeback
			// finish period is stored in the base field and only the caption differs.
			get => ReportPeriodRange;
			set => ReportPeriodRange = value;
		}

		protected BLPlayerChargebackFilter()
		{
		}

		protected BLPlayerChargebackFilter(IServer server) : base(server)
		{
		}

		/// <summary>
		/// Restoring a saved filter is left entirely to the base class's SerializationInfo
		/// handling.
		/// </summary>
		protected BLPlayerChargebackFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
		{
		}

		public override object GetTransport()
		{
			// Only chargeback-specific fields are set here; the base-owned fields are still empty
			// at this point.
			var result = new TPlayerChargebackFilter
			{
				depositId = TLConverter.PrepareGuid(depositId),
				depositStartPeriod = TLConverter.PrepareDateRange(depositStartPeriod, false),
				initiators = ConvertInitiatorFilters(InitiatorFilters),
				internalId = TLConverter.PrepareGuid(internalId),
				paymentMeansNumber = TLConverter.PrepareString(paymentMeansNumber),
				paymentSystemTypes = TLConverter.PrepareGUIDArray(paymentSystemTypes)
			};

			// InitFilter fills the base-owned fields into the same object; its return value is
			// ignored and result itself is returned.
			InitFilter(result);
			return result;
		}

		public override string[] GetOrderProperties()
		{
			// This is the order in which the filter fields appear in the editor.
			return new string[]
			{
				nameof(ReportPeriodWithTime),
				nameof(DepositStartPeriod),
				nameof(Wallets),
				nameof(PaymentSystemTypes),
				nameof(PaymentMeansNumber),
				nameof(DepositId),
				nameof(InternalId),
				nameof(InitiatorFilters)
			};
		}
	}
}
