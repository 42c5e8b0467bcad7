/*
 * TAccBalanceRow plus the login name of the user whose balances it holds.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAccUserBalance : TAccBalanceRow
    {
        public string loginName;
    }
}
