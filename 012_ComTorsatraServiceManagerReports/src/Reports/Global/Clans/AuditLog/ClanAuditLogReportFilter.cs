/*
 * Paged audit log filter for clans, built on a base that holds a reporting period with time.
 * DatePeriod is a view over the inherited ReportPeriodWithTime, and Operations and
 * InitiatorClientTypes wrap private fields that carry the selector attributes. GetTransport copies
 * the inherited clan Ids, the selected client types and operations, the initiators and the IP into
 * a TClanAuditLogFilter. It returns whatever the inherited InitFilter gives back for that object.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.AuditLog;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters.Initiator;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;
using System.Runtime.Serialization;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.AuditLog
{
    [Serializable]
    [ClassVersion("1.1")]
    [Paging]
    class ClanAuditLogReportFilter : BLRepPeriodWithTimeFilter
    {
        /// <summary>
        /// The selector attributes sit on the backing fields, and the public properties below only
        /// read and write these fields.
        /// </summary>
        [AuditLogOperationSelector(AuditLogOperationCategory.Clan)]
        private AuditLogOperationSelector operations;

        [SessionClientSelector(true)]
        private SessionClientSelector initiatorClientTypes;

        /// <summary>
        /// All three constructors are protected, so instances come only from derived types or
        /// reflection.
        /// </summary>
        protected ClanAuditLogReportFilter(IServer server) : base(server)
        {
        }

        protected ClanAuditLogReportFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        protected ClanAuditLogReportFilter()
        {
        }

        [FilterCategory]
        [DisplayText("Date period")]
        public BLDateTimeRange DatePeriod { get => ReportPeriodWithTime; set => ReportPeriodWithTime = value; }

        [FilterCategory]
        [DisplayText("Initiator")]
        [EditMaskString(EditMaskKeys.Empty)]
        [InitiatorTypes(InitiatorType.Admin, InitiatorType.Player, InitiatorType.Agent, InitiatorType.RemoteSystem, InitiatorType.System)]
        public InitiatorFilters InitiatorFilters { get; set; }

        [FilterCategory]
        [DisplayText("Operation")]
        public AuditLogOperationSelector Operations { get => operations; set => operations = value; }

        [FilterCategory]
        [DisplayText("IP address")]
        [EditMaskString(EditMaskKeys.GeneralString)]
        [InPlaceValidation]
        public string Ip { get; set; }

        [FilterCategory]
        [DisplayText("Initiator client")]
        public SessionClientSelector InitiatorClientTypes { get => initiatorClientTypes; set => initiatorClientTypes = value; }

        public override object GetTransport()
        {
            var transport = new TClanAuditLogFilter()
            {
                clanGuids = TLConverter.PrepareGUIDArray(Ids),
                initiatorClientTypes = TLConverter.PrepareGUIDArray(InitiatorClientTypes.GetSelectedIds()),
                initiators = ConvertInitiatorFilters(InitiatorFilters),
                ip = Ip,
                operations = TLConverter.PrepareGUIDArray(Operations.GetSelectedIds()),
            };

            return InitFilter(transport);
        }

        public override string[] GetOrderProperties()
        {
            return new[] { nameof(DatePeriod), nameof(InitiatorFilters), nameof(Operations), nameof(Ip), nameof(InitiatorClientTypes), };
        }
    }
}
