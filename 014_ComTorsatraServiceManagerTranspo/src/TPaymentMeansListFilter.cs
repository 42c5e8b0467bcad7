/*
 * Adds lookup of a single user, by login or by short id, to the base filter.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPaymentMeansListFilter : TPaymentMeansListBaseFilter
    {
        public TPlayerLogin? userLogin;
        public TPlayerShortId? userShortId;
    }
}
