/*
 * Manual player deposit request: player GUID, amount with currency, wallet, type, payment means, a
 * note and a reference number.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TSetPlayerDepositArgs : TBaseTransportObject
    {
        public TCurrencyMoney? amount;
        public string? note;
        public TGuid? paymentMeansGuid;
        public TGuid playerGuid;
        public string? referenceNumber;
        public TGuid? type;
        public TGuid? wallet;
    }

}
