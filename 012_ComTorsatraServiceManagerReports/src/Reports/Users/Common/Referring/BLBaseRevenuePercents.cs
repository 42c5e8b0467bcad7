/*
 * Base for report rows that show affiliate percent parameters, with the label, last change time
 * and program name copied from the transport. The caption is fixed to "Percents".
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Referring
{
    internal abstract class BLBaseRevenuePercents: BLReportBase
    {
        protected BLBaseRevenuePercents(TAbstractAffiliateParameter transport, IServer server) : base(transport, server)
        {
            ProgramName = transport.programName;
            Parameter = transport.parameter;
            // No null check here, unlike BLBaseAffiliatePercentParameter, because ChangeDate is
            // not nullable.
            ChangeDate = TLConverterBase.GetDateTime(transport.changeDate);
        }

        /// <summary>
        /// Leaves all three properties at their defaults; the getter-only ones can be set only in
        /// constructors.
        /// </summary>
        protected BLBaseRevenuePercents()
        {
        }
        
        [CommonCategory]
        [DisplayText("Parameter")]
        public string Parameter { get; protected set; }

        [CommonCategory]
        [DisplayText("Last change"), DisplayFormatString("G")]
        public DateTime ChangeDate { get;  }

        protected string ProgramName { get; }

        public override string GetCaption()
        {
            return "Percents";
        }
    }
}
