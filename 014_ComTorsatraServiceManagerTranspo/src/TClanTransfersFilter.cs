/*
 * Filter for clan transfers by clan, creation date range, member login mask and statuses.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TClanTransfersFilter : TBaseFilter
    {
        public string clan;
        public TDateRange creationDate;
        public string memberLoginMask;
        public TGuid[] status;
    }
}
