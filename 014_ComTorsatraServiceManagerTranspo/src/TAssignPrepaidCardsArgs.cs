/*
 * Assignment request: target agent, card identifiers and payment type, plus an activateCards flag
 * that is false when not set.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAssignPrepaidCardsArgs : TBaseTransportObject
    {
        public bool activateCards;
        public TGuid? agentGuid;
        public TPrepaidCardIdentifiers? identifiers;
        public TGuid? paymentType;
    }

}
