/*
 * An earned-CP promotion setting that adds a decimal CP amount to the shared fields and converts
 * it to and from the transport.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.P2PReferringSettings
{
    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using Com.Torsatra.ServiceManager.TransportLayer;

    internal class BLP2PEarnedCpPromotionSetting : BLBaseP2PPromotionSetting
    {
        private decimal cpAmount;

        public BLP2PEarnedCpPromotionSetting(BLBaseGUID p2PEarnedCp) : base(p2PEarnedCp)
        {
        }

        public BLP2PEarnedCpPromotionSetting(TP2pEarnedCpPromotionSetting transport, IServer server) : base(transport, server)
        {
            // Unlike the deposit sum, the amount is not optional: it is read through
            // TLConverter.GetDecimal with no null check here, and a new setting starts at 0.
            this.cpAmount = TLConverter.GetDecimal(transport.cpAmount);
        }

        public decimal CpAmount
        {
            get
            {
                return this.cpAmount;
            }
            set
            {
                this.cpAmount = value;
            }
        }

        public override TAbstractP2pPromotionSetting CreateTransport()
        {
            var transport = new TP2pEarnedCpPromotionSetting();
            this.InitTransport(transport);
            // The amount is always written, even when it is 0.
            transport.cpAmount = TLConverter.PrepareDecimal(this.cpAmount);
            return transport;
        }
    }
}
