/*
 * Activation request: which prepaid cards to act on, given as identifiers, and a payment type
 * GUID; both fields may be null.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TActivatePrepaidCardsArgs : TBaseTransportObject
    {
        public TPrepaidCardIdentifiers? identifiers;
        public TGuid? paymentType;
    }

}
