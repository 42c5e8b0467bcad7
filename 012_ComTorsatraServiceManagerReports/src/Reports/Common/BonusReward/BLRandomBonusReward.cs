/*
 * Random prize reward, counted as one RandomPrize unit. Only the transport's name is kept, and the
 * formatter shows it as HTML-encoded text.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.SummableValue;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.BonusReward
{
    internal class BLRandomBonusReward : BLBonusReward
    {
        public BLRandomBonusReward(TRandomBonusReward transport, IServer server)
            :
            base(transport, SummableValueType.RandomPrize, server)
        {
            Name = transport.name;
        }

        public string Name { get; }
    }
}
