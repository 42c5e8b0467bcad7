/*
 * Assignment precheck result: a valid flag, error flags, results for each range, active and
 * inactive counts, the inactive cost and the owners count.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPrepaidCardsAssignmentCheckResult : TBaseTransportObject
    {
        public int activeCount;
        public TMoney[]? inactiveCost;
        public int inactiveCount;
        public bool invalidStatusError;
        public bool noCardsError;
        public int ownersCount;
        public TPrepaidCardsRangeCheckResult[]? rangeCheckResults;
        public bool tooManyCardsError;
        public bool valid;
    }
}
