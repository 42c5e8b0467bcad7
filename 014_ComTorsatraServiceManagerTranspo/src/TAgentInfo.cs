/*
 * Agent identity reused by many transport types here: login, alias, names, email, network, status,
 * numeric short id and preferred and affiliate wallet guids.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TAgentInfo : TIdentifiableTransportObject {
        public TGuid affiliateWallet;
        public string @alias;
        public string email;
        public string firstName;
        public string lastName;
        public string login;
        public string network;
        public TGuid preferredWallet;
        public int shortId;
        public TGuid status;

        public TAgentInfo() {
        }
    }
}
