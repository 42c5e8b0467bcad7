/*
 * Read-only view of the server's check made before activating prepaid cards. It holds the count
 * and cost of inactive cards, the resolved owner and that owner's balance, error flags, per-range
 * results and an overall valid flag. The constructor copies all of these from the transport.
 */
using System . Collections . Generic;
using Com . Torsatra . ServiceManager . BizLogic;
using Com . Torsatra . ServiceManager . Reports . Common;
using Com . Torsatra . ServiceManager . Reports . Reports . Users . Common;
using Com . Torsatra . ServiceManager . TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList;

internal class BLPrepaidCardsActivationCheckResult
{
    private readonly Money inactiveCost;
    private readonly int inactiveCount;
    private readonly bool invalidStatusError;
    private readonly bool multipleOwnersError;
    private readonly bool noCardsError;
    private readonly BLUser? owner;
    private readonly Money ownerBalance;
    private readonly List<BLPrepaidCardsRangeCheckResult> rangeCheckResults;
    private readonly bool tooManyCardsError;
    private readonly bool valid;

    protected BLPrepaidCardsActivationCheckResult (TPrepaidCardsActivationCheckResult result, IServer server)
    {
        // Money arrives as an array, and only element zero is used. For example, two amounts keep
        // the first and drop the second. A null or empty array leaves the field at its default.
        if (result.inactiveCost is { Length: > 0 })
        {
            inactiveCost = result.inactiveCost [0].GetMoney (false);
        }

        inactiveCount = result.inactiveCount;
        invalidStatusError = result.invalidStatusError;
        multipleOwnersError = result.multipleOwnersError;
        noCardsError = result.noCardsError;
        owner = result.owner.GetUser (server);

        if (result.ownerBalance is { Length: > 0 })
        {
            ownerBalance = result.ownerBalance [0].GetMoney (false);
        }

        // rangeCheckResults is read without a null check, so the transport must carry an array,
        // even an empty one. The list is presized to that array's length.
        rangeCheckResults = new List<BLPrepaidCardsRangeCheckResult> (result.rangeCheckResults.Length);

        foreach (var rangeCheckResult in result.rangeCheckResults)
        {
            rangeCheckResults.Add (new BLPrepaidCardsRangeCheckResult (rangeCheckResult));
        }

        tooManyCardsError = result.tooManyCardsError;
        valid = result.valid;
    }

    public Money InactiveCost => inactiveCost;

    public int InactiveCount => inactiveCount;

    public bool InvalidStatusError => invalidStatusError;

    public bool MultipleOwnersError => multipleOwnersError;

    public bool NoCardsError => noCardsError;

    public BLUser? Owner => owner;

    public Money OwnerBalance => ownerBalance;

    /// <summary>
    /// Returned as a read-only wrapper, so callers cannot add or remove range results.
    /// </summary>
    public IEnumerable<BLPrepaidCardsRangeCheckResult> RangeCheckResults => rangeCheckResults . AsReadOnly ();

    public bool TooManyCardsError => tooManyCardsError;

    public bool Valid => valid;
}
