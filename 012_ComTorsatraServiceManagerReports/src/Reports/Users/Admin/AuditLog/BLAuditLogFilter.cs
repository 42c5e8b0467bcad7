/*
 * Paged filter for the admin audit log. Its properties cover a time-bounded date period kept by
 * the base class, initiator filters, operation and client selectors, an object search, an IP
 * address and a details mask. GetTransport gathers them into a TAuditLogFilter, and
 * GetOrderProperties fixes the display order.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.AuditLog;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters.Initiator;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Admin.AuditLog
{
	[Serializable]
	[Paging]
	[ClassVersion("1.5")]
	internal class BLAuditLogFilter : BLRepPeriodWithTimeFilter
	{
		#region Public properties

		/// <summary>
		/// Alias for the base class's ReportPeriodWithTime under a filter label; reading or writing
		/// either one touches the same value.
		/// </summary>
		[FilterCategory]
		[DisplayText("Date period")]
		public BLDateTimeRange DatePeriod
		{
			get { return ReportPeriodWithTime; }
			set { ReportPeriodWithTime = value; }
		}

		/// <summary>
		/// Limits the initiator choices to these five kinds.
		/// </summary>
		[FilterCategory]
		[DisplayText("Initiator")]
		[EditMaskString(EditMaskKeys.UserNameFilter)]
		[InitiatorTypes(InitiatorType.Admin, InitiatorType.Player, InitiatorType.Agent, InitiatorType.RemoteSystem, InitiatorType.System)]
		public InitiatorFilters InitiatorFilters
		{
			get { return initiatorFilters; }
			set { initiatorFilters = value; }
		}

		[FilterCategory]
		[DisplayText("Operation")]
		public AuditLogOperationSelector Operations
		{
			get { return operations; }
			set { operations = value; }
		}

		[FilterCategory]
		[DescriptionText("You can find object by name or GUID")]
		[DisplayText("Object")]
		[EditMaskString(EditMaskKeys.SearchString)]
		public string ObjectMask
		{
			get { return objectMask; }
			set { objectMask = value; }
		}

		[FilterCategory]
		[DisplayText("IP address")]
		[EditMaskString(EditMaskKeys.IpAddress)]
		[InPlaceValidation]
		public string Ip
		{
			get { return ip; }
			set { ip = value; }
		}

		[FilterCategory]
		[DisplayText("Initiator client")]
		public SessionClientSelector InitiatorClientTypes
		{
			get { return initiatorClientTypes; }
			set { initiatorClientTypes = value; }
		}

		[FilterCategory]
		[DisplayText("Operation details")]
		[EditMaskString(EditMaskKeys.SearchString)]
		public string Details { get; set; }

		#endregion

		#region Overrides of BLReportBaseFilter

		public override object GetTransport()
		{
			// Both selectors are read through GetSelectedIds, so initiatorClientTypes and
			// operations must be set before this runs. The IP is passed as typed, while the
			// details mask goes through PrepareString.
			var transport = new TAuditLogFilter
			{
				initiatorClientTypes = TLConverter.PrepareGUIDArray(initiatorClientTypes.GetSelectedIds()),
				initiators = ConvertInitiatorFilters(InitiatorFilters),
				ip = ip,
				operations = TLConverter.PrepareGUIDArray(operations.GetSelectedIds()),
				detailsMask = TLConverter.PrepareString(Details)
			};

			// Object text that parses as a GUID is sent as objectId, and anything else as
			// objectMask, never both: a pasted GUID searches by id, while a name such as "main"
			// searches by mask.
			if (BLBaseGUID.TryParse(objectMask, out var id))
			{
				transport.objectId = TLConverter.PrepareGuid(id);
			}
			else
			{
				transport.objectMask = TLConverter.PrepareString(objectMask);
			}

			// The base class's InitFilter receives the transport only after this class's own
			// fields are filled.
			InitFilter(transport);
			return transport;
		}

		#endregion

		#region Overrides of BLPagingFilter

		public override string[] GetOrderProperties()
		{
			return new[]
				   {
						nameof(DatePeriod),
						nameof(InitiatorFilters),
						nameof(Operations),
						nameof(Details),
						nameof(ObjectMask),
						nameof(Ip),
						nameof(InitiatorClientTypes)
				   };
		}

		#endregion

		#region Constructors

		private BLAuditLogFilter()
		{
		}

		public BLAuditLogFilter(IServer server)
			: base(server)
		{
		}

		/// <summary>
		/// Serialization constructor; only the base class reads the state.
		/// </summary>
		public BLAuditLogFilter(SerializationInfo si, StreamingContext ctx)
			: base(si, ctx)
		{
		}

		#endregion

		#region Private members

		[SessionClientSelector(true)]
		private SessionClientSelector initiatorClientTypes;
		private InitiatorFilters initiatorFilters;
		private string ip;
		private string objectMask;
		private AuditLogOperationSelector operations;

		#endregion
	}
}
