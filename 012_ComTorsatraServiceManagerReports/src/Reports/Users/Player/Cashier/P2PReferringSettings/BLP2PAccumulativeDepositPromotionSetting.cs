/*
 * An accumulative-deposit promotion setting that adds an optional target deposit sum to the shared
 * fields and carries it through the transport layer.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.P2PReferringSettings
{
    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using Com.Torsatra.ServiceManager.TransportLayer;

    internal class BLP2PAccumulativeDepositPromotionSetting : BLBaseP2PPromotionSetting
    {
        private CurrencyMoney? depositSum;

        public BLP2PAccumulativeDepositPromotionSetting(BLBaseGUID p2PAccumulativeDeposit) : base(p2PAccumulativeDeposit)
        {
        }

        public BLP2PAccumulativeDepositPromotionSetting(TP2pAccumulativeDepositPromotionSetting transport, IServer server)
            : base(transport, server)
        {
            // A null sum in the transport leaves depositSum null, meaning no target is set.
            if (transport.depositSum != null)
            {
                this.depositSum = new CurrencyMoney(transport.depositSum);
            }
        }

        public CurrencyMoney? DepositSum
        {
            get
            {
                return this.depositSum;
            }
            set
            {
                this.depositSum = value;
            }
        }

        public override TAbstractP2pPromotionSetting CreateTransport()
        {
            var transport = new TP2pAccumulativeDepositPromotionSetting();
            this.InitTransport(transport);
            // With no sum set, the transport's depositSum keeps the default it had when the
            // transport object was created.
            if (this.depositSum.HasValue)
            {
                transport.depositSum = this.depositSum.Value.CreateTransport();
            }

            return transport;
        }
    }
}
