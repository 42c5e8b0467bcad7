/*
 * Extends the base payment-means filter with an optional array of agent GUIDs.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAgentsPaymentMeansListFilter : TPaymentMeansListBaseFilter
    {
        public TGuid[]? agentGuids;
    }

}
