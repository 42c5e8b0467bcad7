/*
 * Amount cell that also carries a decimal delta beside its amount.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAmountWithDeltaCell : TAmountCell
    {
        public TDecimal delta;
    }
}
