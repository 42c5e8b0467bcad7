/*
 * Holds the criteria of a player deposit report on top of the inherited period and wallet filter,
 * and turns them into a TPlayerDepositFilter for the transport layer. Each criterion is a private
 * field exposed through a property whose attributes set its label, edit mask and category. The two
 * list selectors also carry dictionary attributes. GetTransport copies every field into the
 * transport object and then passes it to the inherited InitFilter, while GetOrderProperties gives
 * the order in which the properties are listed.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters.Initiator;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Deposits
{
	[Serializable]
	[Paging]
	[ClassVersion("1.6")]
	internal class BLPlayerDepositFilter : BLWalletsRepPeriodFilter
	{
		private string externalId;
		private InitiatorFilters initiatorFilters;
		private string internalId;
		private string paymentMeansNumber;
		/// <summary>
		/// Both selectors hold chosen dictionary entries, which GetTransport sends as GUID arrays
		/// through PrepareGUIDArray.
		/// </summary>
		[DictionarySelector("SYNTH_PAYMENT_SYSTEMS",true)]
		private ListSelector paymentSystemTypes;
		[DictionarySelector("DYID_TRANSACTION_STATUSES",true)]
		private ListSelector statuses;

		protected BLPlayerDepositFilter(): base()
		{
		}

		protected BLPlayerDepositFilter(IServer server): base(server)
		{
		}

		/// <summary>
		/// Deserialization constructor: all restoring is left to the base constructor, and nothing
		/// here reads the six fields declared in this class from si.
		/// </summary>
		protected BLPlayerDepositFilter(SerializationInfo si, StreamingContext ctx): base(si, ctx)
		{
		}

		public override object GetTransport()
		{
			// The initiator list goes through ConvertInitiatorFilters via the InitiatorFilters
			// property, while the other five fields are read directly and prepared by TLConverter;
			// internalId is held as a string and turned into a GUID by PrepareGuid.
			TPlayerDepositFilter tf = new TPlayerDepositFilter() {
				externalId = TLConverter.PrepareString(externalId),
				initiators = this.ConvertInitiatorFilters(InitiatorFilters),
				internalId = TLConverter.PrepareGuid(internalId),
				paymentMeansNumber = TLConverter.PrepareString(paymentMeansNumber),
				paymentSystemTypes = TLConverter.PrepareGUIDArray(paymentSystemTypes),
				statuses = TLConverter.PrepareGUIDArray(statuses)
			};
			// InitFilter runs after the object initializer, so it receives a transport object
			// whose deposit-specific fields are already filled.
			InitFilter(tf);
			return tf;
		}

		[FilterCategory, DisplayText("External ID"), EditMaskString(EditMaskKeys.ExternalId)]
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

		[FilterCategory, DisplayText("Payment systems")]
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

		[FilterCategory, DisplayText("Payment means number"), EditMaskString(EditMaskKeys.ExternalId)]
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

		[FilterCategory, DisplayText("Initiator"), EditMaskString(EditMaskKeys.Initiator)]
		[InitiatorTypes(InitiatorType.Admin, InitiatorType.Player, InitiatorType.Agent, InitiatorType.Affiliate, InitiatorType.RemoteSystem)]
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

		[FilterCategory, DisplayText("Internal ID"), EditMaskString(EditMaskKeys.InternalId)]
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

		[FilterCategory, DisplayText("Status")]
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

		/// <summary>
		/// ReportPeriodWithTime and Wallets are not declared in this class, and they come ahead of
		/// the deposit-specific properties in the list.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new[]
			{
				"ReportPeriodWithTime",
				"Wallets",
				"PaymentSystemTypes",
				"PaymentMeansNumber",
				"Statuses",
				"InternalId",
				"ExternalId",
				"InitiatorFilters"
			};
		}
	}
}
