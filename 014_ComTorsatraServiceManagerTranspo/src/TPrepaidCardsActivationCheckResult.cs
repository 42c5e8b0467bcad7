/*
 * Activation precheck result: an overall valid flag, error flags, results for each range, the
 * inactive count and cost, and a single owner with their balance; the cost and the balance are
 * arrays of money.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPrepaidCardsActivationCheckResult : TBaseTransportObject
    {
        public TMoney[]? inactiveCost;
        public int inactiveCount;
        public bool invalidStatusError;
        public bool multipleOwnersError;
        public bool noCardsError;
        public TUser? owner;
        public TMoney[]? ownerBalance;
        public TPrepaidCardsRangeCheckResult[]? rangeCheckResults;
        public bool tooManyCardsError;
        public bool valid;
    }
}
