/*
 * Splits transaction-history groups into game and non-game arrays.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TTransactionHistoryFilterItems : TBaseTransportObject
    {
        public TTransactionHistoryGroup[] gameGroups;
        public TTransactionHistoryGroup[] nonGameGroups;
    }
}
