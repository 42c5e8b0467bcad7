/*
 * Holds the agent payment-means report filter and turns it into a TAgentsPaymentMeansListFilter
 * for transport. GetTransport creates an empty transport object and hands it to InitFilter.
 * InitFilter copies the number, type, agent ids, last-deposit range and status, and turns the
 * selected has-payment states into four boolean flags by comparing them with the session's server
 * constants. The base class then finishes the same object. The three list selectors keep their
 * values in private fields that carry the dictionary attributes, and their public properties only
 * read and write those fields.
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
	internal class BLAgentPaymentMeansFilter : BLReportBaseFilter, IGUIDListFilter
	{
		protected BLAgentPaymentMeansFilter()
		{
		}

		protected BLAgentPaymentMeansFilter(IServer server) : base(server)
		{
		}

		private BLAgentPaymentMeansFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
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
		/// Excluded from serialization, so a deserialized filter has a null Ids until a caller
		/// assigns it again; InitFilter sends it as agentGuids.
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
			var filter = new TAgentsPaymentMeansListFilter();

			return InitFilter(filter);
		}

		protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
		{
			// The cast throws InvalidCastException if any other transport type is passed in.
			TAgentsPaymentMeansListFilter filter = (TAgentsPaymentMeansListFilter) baseFilter;

			filter.pmNumber = TLConverter.PrepareString(PaymentMeansNumber);
			filter.type = TLConverter.PrepareGUIDArray(paymentMeansType);
			filter.agentGuids = TLConverter.PrepareGUIDArray(Ids);
			filter.lastDeposit = TLConverter.PrepareDateRange(LastDeposit);
			filter.status = TLConverter.PrepareGUIDArray(PaymentMeansStatus);

			BLConstants constants = SessionDataCache.Instance[Server].Constants;

			// HasPayments must be set by now, since GetSelectedIds is called on it directly; each
			// selected id is then checked against the constants below.
			var selectedHasPaymentStateIds = HasPayments.GetSelectedIds().Cast<BLBaseGUID>().ToList();

			// Each flag is set on its own, so selecting both HasDeposits and NoDeposits sends both
			// as true; with nothing selected every flag keeps its default.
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

			// Returns what the base InitFilter makes of the same object after the fields above are
			// filled.
			return base.InitFilter(baseFilter);
		}

		/// <summary>
		/// Each string must match a public property name exactly; Ids is not listed.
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
