/*
 * Cell that adds a single decimal amount to the inherited content string.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAmountCell : TCell
    {
        public TDecimal amount;
    }
}
