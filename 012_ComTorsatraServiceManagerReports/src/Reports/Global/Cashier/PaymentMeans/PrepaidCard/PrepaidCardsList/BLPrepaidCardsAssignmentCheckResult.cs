/*
 * Read-only view of the server's check made before assigning prepaid cards. It holds active and
 * inactive counts, the cost of inactive cards, the number of owners, error flags, per-range
 * results and an overall valid flag, all copied from the transport in the constructor.
 */
using System . Collections . Generic;
using Com . Torsatra . ServiceManager . BizLogic;
using Com . Torsatra . ServiceManager . Reports . Common;
using Com . Torsatra . ServiceManager . TransportLayer;
using Com . Torsatra . ServiceManager . Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList;

internal class BLPrepaidCardsAssignmentCheckResult
{
    private readonly int activeCount;
    private readonly Money inactiveCost;
    private readonly int inactiveCount;
    private readonly bool invalidStatusError;
    private readonly bool noCardsError;
    private readonly int ownersCount;
    private readonly List<BLPrepaidCardsRangeCheckResult> rangeCheckResults;
    private readonly bool tooManyCardsError;
    private readonly bool valid;

    protected BLPrepaidCardsAssignmentCheckResult (TPrepaidCardsAssignmentCheckResult result, IServer server)
    {
        activeCount = result.activeCount;
        // Only the first amount of the money array is kept. When IsEmpty reports no amounts,
        // inactiveCost stays at its default.
        if (!result.inactiveCost.IsEmpty ())
        {
            inactiveCost = result.inactiveCost [0].GetMoney (false);
        }

        inactiveCount = result.inactiveCount;
        invalidStatusError = result.invalidStatusError;
        noCardsError = result.noCardsError;
        // As in the activation check, rangeCheckResults must not be null. Each entry is wrapped in
        // a BLPrepaidCardsRangeCheckResult.
        rangeCheckResults = new List<BLPrepaidCardsRangeCheckResult> (result.rangeCheckResults.Length);
        foreach (var rangeCheckResult in result.rangeCheckResults)
        {
            rangeCheckResults.Add (new BLPrepaidCardsRangeCheckResult (rangeCheckResult));
        }

        tooManyCardsError = result.tooManyCardsError;
        valid = result.valid;
        ownersCount = result.ownersCount;
    }

    public int ActiveCount => activeCount;

    public Money InactiveCost => inactiveCost;

    public int InactiveCount => inactiveCount;

    public bool InvalidStatusError => invalidStatusError;

    public bool NoCardsError => noCardsError;

    public int OwnersCount => ownersCount;

    /// <summary>
    /// Unlike the activation check, this returns the stored list itself, so a caller can change the
    /// range results it holds.
    /// </summary>
    public List<BLPrepaidCardsRangeCheckResult> RangeCheckResults => rangeCheckResults;

    public bool TooManyCardsError => tooManyCardsError;

    public bool Valid => valid;
}
