/*
 * Holds one agent wallet as public fields: its owner, TMoney balance, wallet-type TGuid and
 * preferred/visible flags.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAgentWallet : TIdentifiableTransportObject
    {
        public TGuid agentGuid;
        public string agentLogin;
        public TMoney balance;
        public bool preferred;
        public bool visible;
        public TGuid walletType;
    }
}
