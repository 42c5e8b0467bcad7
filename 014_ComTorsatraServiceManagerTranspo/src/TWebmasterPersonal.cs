/*
 * Holds a webmaster's personal and contact data, language, country TGuid, referring campaign and
 * DNP account settings. useSpecificDNPAccount sits next to dnpAccount, but no code here ties the
 * two together.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TWebmasterPersonal : TIdentifiableTransportObject
    {
        public string address;
        public string city;
        public string company;
        public TGuid country;
        public string dnpAccount;
        public string email;
        public string firstName;
        public string ip;
        public TLangCode language;
        public string lastName;
        public string password;
        public string phone;
        public TCampaign refCampaign;
        public string state;
        public bool useSpecificDNPAccount;
        public TWebmaster webmaster;
        public string zipcode;
    }
}
