/*
 * An affiliate parameter that holds a plain percentage, with ", %" added to its label and fixed
 * editing limits of 0 to 100.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Referring
{
    internal class BLAffiliatePercentParameter : BLBaseAffiliatePercentParameter<TAffiliatePercentParameter>
    {
        private decimal percent;
        private readonly BLDecimalRange limits;

        protected BLAffiliatePercentParameter(TAffiliatePercentParameter transport, IServer server) : base(transport)
        {
            percent = TLConverter.GetDecimal(transport.percent);
            parameter += ", %";
            var limitsStart = 0.0M;
            // The int end converts to decimal, so every instance gets the same range, 0 to 100.
            var limitsEnd = 100;
            limits = new BLDecimalRange(limitsStart, limitsEnd);
        }

        public override decimal Percent
        {
            get => percent;
            set => percent = value;
        }

        public override BLDecimalRange Limits => limits;

        protected override TAffiliatePercentParameter ConverToTransport()
        {
            var transport = new TAffiliatePercentParameter
                                {
                                    percent = TLConverter.PrepareDecimal(percent)
                                };
            // Copies the program name and the label, including the added ", %" suffix, into the
            // outgoing transport.
            InitTransport(transport);
    
            return transport;
        }
    }
}
