/*
 * Read-only agent balance decoded from a server TAgentBalance: at construction the balance is
 * converted to Money and the guid to BLBaseGUID. The approval and adjustment code reads the first
 * instance returned by a balance call.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Cashouts
{
    internal class BLAgentBalance
    {
        private readonly Money balance;
        private readonly BLBaseGUID guid;

        protected BLAgentBalance(TAgentBalance transport, IServer server)
        {
            balance = TLConverter.GetMoney(transport.balance, false);
            guid = TLConverterBase.GetBaseGUID(transport.guid);
        }

        public Money Balance => balance;

        public BLBaseGUID Guid => guid;
    }
}
