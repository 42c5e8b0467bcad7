/*
 * Carries a whole array of advertisements in one request.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TSetAdvertisementArgs : TBaseTransportObject
    {
        public TAdvertisement[] advertisements;
    }
}
