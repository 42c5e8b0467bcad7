/*
 * Extends the base payment-means filter with an array of player GUIDs.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayersPaymentMeansListFilter : TPaymentMeansListBaseFilter
    {
        public TGuid[]? playerGuids;
    }

}
