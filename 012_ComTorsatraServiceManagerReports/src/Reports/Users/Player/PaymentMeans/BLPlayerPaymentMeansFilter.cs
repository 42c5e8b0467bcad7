/*
 * Holds the player payment-means report filter and builds a TPlayersPaymentMeansListFilter from
 * it. GetTransport creates the empty transport object and passes it to InitFilter, which fills the
 * number, type, player ids, last-deposit range and status. InitFilter then sets a boolean flag for
 * each selected has-payment state that equals one of the session's HasPaymentMeanStates constants.
 * It ends by returning the result of the base InitFilter on that object. The list selectors store
 * their values in private fields that carry the dictionary attributes.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PaymentMeans
{
	[Serializable]
	[ClassVersion("1.1")]
	internal class BLPlayerPaymentMeansFilter : BLReportBaseFilter, IGUIDListFilter
	{
		protected BLPlayerPaymentMeansFilter()
		{
		}

		protected BLPlayerPaymentMeansFilter(IServer server) : base(server)
		{
		}

		private BLPlayerPaymentMeansFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
		{
		}

		[FilterCategory, DisplayText("Type")]
		public ListSelector PaymentMeansType
		{
			get => paymentMeansType;
			set => this.paymentMeansType = value;
		}

		[FilterCategory, DisplayText("PM number"), EditMaskString(EditMaskKeys.AnyToUpper)] [AdminPermission("Show whole payment means number (instead of 4 last symbols)")]
		public string PaymentMeansNumber { get; set; }

		[FilterCategory, DisplayText("Has payments")]
		public ListSelector HasPayments
		{
			get => this.hasPayments;
			set => this.hasPayments = value;
		}

		[FilterCategory, DisplayText("Last deposit")]
		public BLDateRange LastDeposit { get; set; }

		[FilterCategory, DisplayText("Status")]
		public ListSelector PaymentMeansStatus
		{
			get => paymentMeansStatus;
			set => this.paymentMeansStatus = value;
		}

		/// <summary>
		/// Marked NonSerialized, so after deserialization Ids is null until set again; it becomes
		/// playerGuids in the transport.
		/// </summary>
		[NonSerialized]
		private BLGUIDList playerIds;

		public BLGUIDList Ids
		{
			get => playerIds;
			set => playerIds = value;
		}

		[DictionarySelector("SYNTH_HAS_PAYMENT_MEAN_STATES", false)]
		private ListSelector hasPayments;

		[DictionarySelector("DYID_SUPPORTED_PAYMENT_MEANS_TYPE", false)]
		private ListSelector paymentMeansType;

		[DictionarySelector("SYNTH_PAYMENT_MEAN_STATUSES", false)]
		private ListSelector paymentMeansStatus;

		public override object GetTransport()
		{
			var filter = new TPlayersPaymentMeansListFilter();

			return InitFilter(filter);
		}

		protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
		{
			// Passing any other transport type makes this cast throw InvalidCastException.
			TPlayersPaymentMeansListFilter filter = (TPlayersPaymentMeansListFilter) baseFilter;

			filter.pmNumber = TLConverter.PrepareString(PaymentMeansNumber);
			filter.type = TLConverter.PrepareGUIDArray(paymentMeansType);
			filter.playerGuids = TLConverter.PrepareGUIDArray(Ids);
			filter.lastDeposit = TLConverter.PrepareDateRange(LastDeposit);
			filter.status = TLConverter.PrepareGUIDArray(PaymentMeansStatus);

			BLConstants constants = SessionDataCache.Instance[Server].Constants;

			// GetSelectedIds is called on HasPayments without a null check, so the selector must
			// exist before GetTransport runs.
			var selectedHasPaymentStateIds = HasPayments.GetSelectedIds().Cast<BLBaseGUID>().ToList();

			// For example, selecting HasWithdrawals and NoDeposits sets hasWithdrawals and
			// noDeposits and leaves the other two flags at their defaults; an empty selection sets
			// none.
			if (selectedHasPaymentStateIds.Any())
			{
				if (selectedHasPaymentStateIds.Contains(constants.HasPaymentMeanStates.HasDeposits))
				{
					filter.hasDeposits = true;
				}

				if (selectedHasPaymentStateIds.Contains(constants.HasPaymentMeanStates.NoDeposits))
				{
					filter.noDeposits = true;
				}

				if (selectedHasPaymentStateIds.Contains(constants.HasPaymentMeanStates.HasWithdrawals))
				{
					filter.hasWithdrawals = true;
				}

				if (selectedHasPaymentStateIds.Contains(constants.HasPaymentMeanStates.NoWithdrawals))
				{
					filter.noWithdrawals = true;
				}
			}

			// The base class finishes the same transport object, so the fields set above must be
			// filled before this call.
			return base.InitFilter(baseFilter);
		}

		/// <summary>
		/// The names are plain strings and must match the property names; Ids is left out.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new[]
			       {
				       "PaymentMeansType",
				       "PaymentMeansNumber",
				       "HasPayments",
				       "LastDeposit",
				       "PaymentMeansStatus"
			       };
		}
	}
}
