/*
 * Check outcome for one range: its bounds, and flags for an empty range, an invalid status,
 * multiple owners or too many cards.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPrepaidCardsRangeCheckResult : TBaseTransportObject
    {
        public bool emptyRangeError;
        public string? highCardNumber;
        public bool invalidStatusError;
        public string? lowCardNumber;
        public bool multipleOwnersError;
        public bool tooManyCardsError;
    }
}
