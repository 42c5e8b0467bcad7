/*
 * Remote system configuration: name, face, integration type, webservice and website urls, login
 * and password, default wallet and wallet list, and balance conversion settings.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TRemoteSystem : TIdentifiableTransportObject
    {
        public bool authenticateReturnsPlayersDefaultWallet;
        public TCurrencyCode currencyForConvertBalanceInRsMasterGamingService3;
        public TGuid defaultWallet;
        public string face;
        public TGuid integrationType;
        public string login;
        public string name;
        public string password;
        /// <summary>
        /// Goes with currencyForConvertBalanceInRsMasterGamingService3 above, which holds the
        /// currency code.
        /// </summary>
        public bool supportConvertedBalanceInRsMasterGamingService3;
        public TGuid[] wallets;
        public string webserviceUrl;
        public string websiteUrl;
    }
}
