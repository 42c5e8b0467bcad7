/*
 * Identifies prepaid cards either by a GUID list or by a collection of ranges, chosen by which
 * constructor is used. It converts them to TPrepaidCardIdentifiers for the activation and
 * assignment arguments.
 */
using Com . Torsatra . ServiceManager . BizLogic;
using Com . Torsatra . ServiceManager . BizLogic . Interfaces;
using Com . Torsatra . ServiceManager . Reports . Common;
using Com . Torsatra . ServiceManager . Reports . Reports . Global . Cashier . PaymentMeans . PrepaidCard . Common;
using Com . Torsatra . ServiceManager . TransportLayer;
using System . Collections . Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList;

internal class BLPrepaidCardIdentifiers : ITransportable<TPrepaidCardIdentifiers>
{
    private readonly BLGUIDList? cardGuids;
    private readonly ICollection<BLPrepaidCardsRange>? cardRanges;

    public BLPrepaidCardIdentifiers (ICollection<BLPrepaidCardsRange> cardRanges) =>
        this.cardRanges = cardRanges;

    public BLPrepaidCardIdentifiers (BLGUIDList? cardGuids) => this.cardGuids = cardGuids;

    public TPrepaidCardIdentifiers CreateTransport ()
    {
        // cardGuids always goes to PrepareGUIDArray, even when the ranges constructor left it
        // null. cardRanges is converted only when set, so with the GUID constructor the
        // transport's cardRanges stays unset.
        var result = new TPrepaidCardIdentifiers { cardGuids = TLConverter.PrepareGUIDArray (cardGuids) };

        if (cardRanges != null)
        {
            result.cardRanges = TLConverter.PrepareBizObjectListToTransportArray<TPrepaidCardsRange, BLPrepaidCardsRange> (
                cardRanges);
        }

        return result;
    }
}
