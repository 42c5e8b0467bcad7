/*
 * Period filter over transactions by face, wallet and a list of TAccTransactionKey keys.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAccTransactionsFilter : TRepPeriodFilter
    {
        public string face;
        public TAccTransactionKey[] transactions;
        public TGuid wallet;
    }
}
