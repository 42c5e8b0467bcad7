/*
 * Holds a webmaster's account, alias, full name, status and affiliate wallet TGuid.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TWebmaster : TIdentifiableTransportObject
    {
        public string account;
        public TGuid affiliateWallet;
        public string alias;
        public string fullName;
        public TGuid status;
    }
}
