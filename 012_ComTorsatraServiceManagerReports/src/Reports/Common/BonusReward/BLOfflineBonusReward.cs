/*
 * Offline prize reward, counted as one OfflinePrize unit. It keeps only the prize text from the
 * transport, which the formatter shows HTML-encoded.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.SummableValue;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.BonusReward
{
    internal class BLOfflineBonusReward : BLBonusReward
    {
        public BLOfflineBonusReward(TOfflineBonusReward transport, IServer server)
            :
            base(transport, SummableValueType.OfflinePrize, server)
        {
            Prize = transport.prize;
        }

        public string Prize { get; }
    }
}
