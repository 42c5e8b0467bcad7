/*
 * A give-bonus promotion setting with no fields beyond the shared ones.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.P2PReferringSettings
{
    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.TransportLayer;

    internal class BLP2PGiveBonusPromotionSetting : BLBaseP2PPromotionSetting
    {
        public BLP2PGiveBonusPromotionSetting(BLBaseGUID p2PGiveABonus) : base(p2PGiveABonus)
        {
        }

        /// <summary>
        /// Accepts the abstract transport because there is nothing type-specific to read.
        /// </summary>
        public BLP2PGiveBonusPromotionSetting(TAbstractP2pPromotionSetting transport, IServer server) : base(transport, server)
        {
        }

        public override TAbstractP2pPromotionSetting CreateTransport()
        {
            // Always produces a give-bonus transport, whatever concrete transport the instance was
            // read from.
            var transport = new TP2pGiveBonusPromotionSetting();
            this.InitTransport(transport);
            return transport;
        }
    }
}
