/*
 * Player adjustment filter extended with an array of adjustment type ids.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TBalanceAdjustmentFilter : TPlayerAdjustmentListFilter
    {
        public TGuid[] type;
    }
}
