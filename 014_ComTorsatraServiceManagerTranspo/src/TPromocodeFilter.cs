/*
 * Selects promo codes by name, status, usage type, creator mask and type, and referrer ids, login
 * mask and type.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPromocodeFilter : TBaseFilter
    {
        public string creatorMask;
        public TGuid[] creatorType;
        public string promocodeName;
        public TGuid[] referrerIds;
        public string referrerLoginMask;
        public TGuid[] referrerType;
        public TGuid[] status;
        public TGuid[] usageType;
    }
}
