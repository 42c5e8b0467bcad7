/*
 * Holds which cards to activate and the payment type, and maps them to the transport arguments of
 * an activation request.
 */
using Com.Torsatra.ServiceManager . BizLogic;
using Com.Torsatra.ServiceManager . BizLogic . Interfaces;
using Com.Torsatra.ServiceManager . Reports.Common;
using Com.Torsatra.ServiceManager . TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList;

internal class BLActivatePrepaidCardsArgs
    : ITransportable<TActivatePrepaidCardsArgs>
{
    private readonly BLPrepaidCardIdentifiers identifiers;
    private readonly BLBaseGUID paymentType;

    public BLActivatePrepaidCardsArgs (BLPrepaidCardIdentifiers identifiers, BLBaseGUID paymentType)
    {
        this.identifiers = identifiers;
        this.paymentType = paymentType;
    }

    public TActivatePrepaidCardsArgs CreateTransport ()
    {
        // The identifiers build their own transport and the payment type GUID goes through
        // TLConverter.PrepareGuid. A new transport object is created on each call.
        return new TActivatePrepaidCardsArgs { identifiers = identifiers.CreateTransport (), paymentType = TLConverter.PrepareGuid (paymentType) };
    }
}
