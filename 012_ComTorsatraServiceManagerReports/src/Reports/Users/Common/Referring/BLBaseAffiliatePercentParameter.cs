/*
 * Shared base for affiliate parameters. It keeps the program name, the label and an optional
 * change date from the transport, and leaves the value and its limits to subclasses. Subclasses
 * call InitTransport to copy the name and label back when they build their outgoing transport.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Referring
{
    internal abstract class BLBaseAffiliatePercentParameter<T> : BLBaseSynIdLogicTransportable<T>, IAffiliatePercentParameter
        where T : TAbstractAffiliateParameter
    {
        private readonly string programName;
        /// <summary>
        /// Protected so subclass constructors can append a unit suffix after this constructor has
        /// set it.
        /// </summary>
        protected string parameter;
        private readonly DateTime? percentDate;

        protected BLBaseAffiliatePercentParameter(T transport) : base(transport)
        {
            programName = transport.programName;
            parameter = transport.parameter;

            // A missing change date leaves PercentDate null instead of failing.
            if (transport.changeDate != null)
            {
                percentDate = TLConverterBase.GetDateTime(transport.changeDate);
            }
        }

        public abstract decimal Percent { get; set; }

        public abstract BLDecimalRange Limits { get; }

        public string ProgramName => programName;

        public string Parameter => parameter;

        public DateTime? PercentDate => percentDate;

        protected void InitTransport(TAbstractAffiliateParameter affiliateParameter)
        {
            affiliateParameter.programName = programName;
            affiliateParameter.parameter = parameter;
        }
    }
}
