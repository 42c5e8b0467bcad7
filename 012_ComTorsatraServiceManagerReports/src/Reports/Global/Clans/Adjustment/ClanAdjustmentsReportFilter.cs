/*
 * Holds the editable criteria for a clan adjustments report and turns them into a transport filter
 * for the server. Attributes on each property set its label and input mask in the filter editor,
 * and GetOrderProperties fixes the order in which they appear. Only the server-bound constructor
 * seeds a reporting period. GetTransport reads all five criteria when it is called and passes each
 * through a TLConverter helper or the inherited initiator conversion.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters.Initiator;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Adjustment
{
    [Serializable]
    [ClassVersion("1.1")]
    class ClanAdjustmentsReportFilter : BLReportBaseFilter
    {
        public ClanAdjustmentsReportFilter()
        {
        }

        public ClanAdjustmentsReportFilter(IServer server)
            : base(server)
        {
            // The parameterless and serialization constructors do not assign ReportingPeriod here,
            // so after them it holds whatever the base or a later setter gives it, otherwise null.
            ReportingPeriod = BLDateTimeRange.CreateDefaultRange();
        }

        public ClanAdjustmentsReportFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        [FilterCategory]
        [DisplayText("Reporting period")]
        public BLDateTimeRange ReportingPeriod { get; set; }

        [FilterCategory]
        [DisplayText("Clan")]
        [EditMaskString(EditMaskKeys.AlphabeticAndNumericString)]
        public string Clan { get; set; }

        /// <summary>
        /// The InitiatorTypes attribute names only Admin and System as the initiator kinds for this
        /// property.
        /// </summary>
        [FilterCategory]
        [DisplayText("Initiator")]
        [EditMaskString(EditMaskKeys.Empty)]
        [InitiatorTypes(InitiatorType.Admin, InitiatorType.System)]
        public InitiatorFilters InitiatorFilters { get; set; }

        [FilterCategory]
        [DisplayText("Amount")]
        [EditMaskString(EditMaskKeys.DecimalString)]
        public BLDecimalRange Amount { get; set; }

        [FilterCategory]
        [DisplayText("Comment")]
        [EditMaskString(EditMaskKeys.SentenceString)]
        public string Comment { get; set; }

        public override object GetTransport()
        {
            return new TClanAdjustmentsFilter
            {
                reportingPeriod = TLConverter.PrepareDateRange(ReportingPeriod, false),
                clan = TLConverter.PrepareString(Clan),
                amount = TLConverter.PrepareDecimalRange(Amount),
                comment = TLConverter.PrepareString(Comment),
                initiators = ConvertInitiatorFilters(InitiatorFilters)
            };
        }

        public override string[] GetOrderProperties()
        {
            // The names come from nameof, so renaming a property keeps this list in step; the
            // order here matches the declaration order above.
            return new[] { nameof(ReportingPeriod), nameof(Clan), nameof(InitiatorFilters), nameof(Amount), nameof(Comment) };
        }
    }
}
