/*
 * Holds codes for the kinds of blacklist entry: address, country, domain, email, full name, IP
 * address and phone.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TBlackListTypes: TBaseTransportObject
    {
        public int ADDRESS;
        public int COUNTRY;
        public int DOMAIN;
        public int EMAIL;
        public int FULLNAME;
        public int IPADDRESS;
        public int PHONE;
    }
}
