/*
 * Select-list entry for a payment means, pairing its GUID key with a number string; it is built
 * from a transport object and can be converted back into one.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Deposits
{
    public class BLPaymentMeansSelectItem : ITransportable<TPaymentMeansSelectItem>
    {
        public TPaymentMeansSelectItem CreateTransport() {
            var transport = new TPaymentMeansSelectItem();
            // The key goes back out through PrepareGuid, mirroring GetBaseGUID on the way in.
            transport.guid = TLConverter.PrepareGuid(Key);
            transport.number = TLConverter.PrepareString(Number);
            return transport;
        }

        public BLPaymentMeansSelectItem(TPaymentMeansSelectItem transport, IServer server) {
            Key = TLConverterBase.GetBaseGUID(transport.guid);
            // Number goes through PrepareString both when read from the transport and when written
            // back.
            Number = TLConverter.PrepareString(transport.number);
        }

        public BLBaseGUID Key {get; }
        public string Number { get; }
    }
}
