/*
 * Represents one gross revenue percent of a revenue program as an editable object. It reads
 * program name, parameter, percent and allowed range from the transport, and lets the percent be
 * changed. It checks the percent against the range, and writes program name, parameter and percent
 * back into a new transport.
 */
using CSharpFunctionalExtensions;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Settings.RevenueSettings
{
    internal class BLAgentGrossRevenuePercent : BLBaseSynIdLogicTransportable<TAffiliatePercentParameter>
    {
        private readonly string programName;
        private readonly string parameter;
        private decimal percent;
        private readonly BLDecimalRange limits;

        public BLAgentGrossRevenuePercent(TAffiliatePercentParameter affiliatePercentParameter) : base(
            affiliatePercentParameter)
        {
            // Upper bound used when the transport carries no range, or a range without an upper
            // end.
            const int maxPercentValue = 100;

            programName = affiliatePercentParameter.programName;
            parameter = affiliatePercentParameter.parameter;
            percent = TLConverter.GetDecimal(affiliatePercentParameter.percent);
            // A missing range becomes 0 to 100. A range with only one end keeps that end and fills
            // the other; for example, From 5 with no To gives 5 to 100.
            limits = TLConverter.GetDecimalRange(affiliatePercentParameter.range) ?? new BLDecimalRange();
            limits.From ??= default;
            limits.To ??= maxPercentValue;
        }

        public string ProgramName => programName;

        public string Parameter => parameter;

        public decimal Percent
        {
            get => percent;
            set => percent = value;
        }

        public ICollection<string> Validate()
        {
            ICollection<string> errors = new List<string>();
            // Both ends are inclusive: with limits 0 to 100, the values 0 and 100 pass, while
            // 100.01 adds one message naming 0 and 100. The Percent setter does no check, so
            // out-of-range values are caught only here.
            if (percent < limits.From || percent > limits.To)
                errors.Add(string.Format(
                    Resources.VALUE_MUST_BE_BETWEEN,
                    limits.From,
                    limits.To));
            return errors;
        }

        /// <summary>
        /// The range is not written back; only program name, parameter and the current percent are
        /// sent.
        /// </summary>
        protected override TAffiliatePercentParameter ConverToTransport()
        {
            return new TAffiliatePercentParameter()
            {
                programName = programName,
                parameter = parameter,
                percent = TLConverter.PrepareDecimal(percent)
            };
        }
    }
}
