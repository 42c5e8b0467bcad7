/*
 * Immutable bundle of the inputs for assigning prepaid cards: an activate flag, an agent GUID, the
 * card identifiers and a payment type. It is turned into TAssignPrepaidCardsArgs on demand.
 */
using Com . Torsatra . ServiceManager . BizLogic;
using Com . Torsatra . ServiceManager . BizLogic . Interfaces;
using Com . Torsatra . ServiceManager . Reports . Common;
using Com . Torsatra . ServiceManager . TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList;

internal class BLAssignPrepaidCardsArgs : ITransportable<TAssignPrepaidCardsArgs>
{
    private readonly bool activateCards;
    private readonly BLBaseGUID agentGuid;
    private readonly BLPrepaidCardIdentifiers identifiers;
    private readonly BLBaseGUID paymentType;

    public BLAssignPrepaidCardsArgs (bool activateCards, BLBaseGUID agentGuid, BLPrepaidCardIdentifiers identifiers, BLBaseGUID paymentType)
    {
        this.activateCards = activateCards;
        this.agentGuid = agentGuid;
        this.identifiers = identifiers;
        this.paymentType = paymentType;
    }

    public TAssignPrepaidCardsArgs CreateTransport ()
    {
        // Fields map one to one. Both GUIDs pass through TLConverter.PrepareGuid, the identifiers
        // convert themselves, and activateCards is copied as is.
        var assignPrepaidCards = new TAssignPrepaidCardsArgs
        {
            activateCards = activateCards,
            agentGuid = TLConverter.PrepareGuid (agentGuid),
            identifiers = identifiers.CreateTransport (),
            paymentType = TLConverter.PrepareGuid (paymentType)
        };

        return assignPrepaidCards;
    }
}
