/*
 * Lists wallet TGuids and marks which one is preferred.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TUserWallets : TBaseTransportObject
    {
        public TGuid preferredWallet;
        public TGuid[] wallets;
    }
}
