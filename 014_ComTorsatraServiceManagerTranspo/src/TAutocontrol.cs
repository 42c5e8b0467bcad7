/*
 * Holds available and reserved bank money amounts, a controlled flag and a gain percentage.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAutocontrol : TBaseTransportObject
    {
        public TMoney bankAvailableAmount;
        public TMoney bankReservedAmount;
        public bool controlled;
        public double gainPercent;
    }
}
