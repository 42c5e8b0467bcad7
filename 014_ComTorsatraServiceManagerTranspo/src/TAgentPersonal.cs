/*
 * Agent personal profile linked to its TAgentInfo: address, city, state, zip code, country, phone,
 * email, language, birthday, website, password and campaign.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

    using Com.Torsatra.ServiceManager.TransportLayer;

    public class TAgentPersonal : TIdentifiableTransportObject {
        public string address;
        public TAgentInfo agent;
        public TBirthday birthday;
        public TAgentCampaign campaign;
        public string city;
        public TGuid country;
        public string email;
        public TLangCode language;
        public string password;
        public string phone;
        public string state;
        public string websiteURL;
        public string zipCode;

        public TAgentPersonal() {
        }
    }
}
