/*
 * Bot persona: nickname, first and last names, city, country, language and network.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TBotPersonal : TIdentifiableTransportObject {
        public string city;
        public TGuid country;
        public string firstName;
        public TLangCode language;
        public string lastName;
        public string network;
        public string nickName;
        
        public TBotPersonal() {
        }
    }
}
