/*
 * Names a group of operation-type TGuids.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TTransactionHistoryGroup : TBaseTransportObject
    {
        public string name;
        public TGuid[] operationTypes;
    }
}
