/*
 * Paged filter whose only criterion is an array of player ids, the same shape as
 * TBPAnalizerFilter.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TDepositAnalizerFilter : TBaseFilter
    {
        public TGuid[] players;
    }
}
