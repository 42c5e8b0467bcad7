/*
 * Lists bad beat jackpot payout percentages that apply to one wallet type.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TBadBeatJackpotPayoutByTableStake : TBaseTransportObject
    {
        public TBadBeatJackpotPayoutPercent[] percents;
        public TGuid walletType;
    }
}
