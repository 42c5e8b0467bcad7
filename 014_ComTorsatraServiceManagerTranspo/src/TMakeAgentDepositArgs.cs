/*
 * Agent deposit request: agent, amount with currency, wallet, deposit type, payment means, a note
 * and a reference number.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TMakeAgentDepositArgs : TBaseTransportObject
    {
        public TGuid? agentGuid;
        public TCurrencyMoney? amount;
        public string? note;
        public TGuid? paymentMeansGuid;
        public string? referenceNumber;
        public TGuid? type;
        public TGuid? wallet;
    }

}
