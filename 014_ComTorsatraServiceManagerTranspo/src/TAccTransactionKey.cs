/*
 * Account string plus three subconto strings; TAccTransactionsFilter takes an array of these as
 * keys.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAccTransactionKey : TBaseTransportObject
    {
        public string account;
        public string subconto1;
        public string subconto2;
        public string subconto3;
    }
}
