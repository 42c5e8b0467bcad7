/*
 * Cell that carries a decimal balance and a decimal cap.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TBalanceCell : TCell
    {
        public TDecimal balance;
        public TDecimal cap;
    }
}
