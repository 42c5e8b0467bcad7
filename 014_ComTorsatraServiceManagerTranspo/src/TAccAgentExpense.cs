/*
 * Per-agent expense row: agent, full name and network strings plus TMoney balances and payables.
 * Each payable for agent, player and Ppa has a matching Chargebacks field. It holds data only.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAccAgentExpense : TIdentifiableTransportObject
    {
        public string agent;

        public TMoney closingBalance;

        public string fullName;

        public string network;

        public TMoney openingBalance;

        public TMoney paidForPeriod;

        public TMoney payableForAgent;

        public TMoney payableForAgentChargebacks;

        public TMoney payableForPlayer;

        public TMoney payableForPlayerChargebacks;

        public TMoney payableForPpa;

        public TMoney payableForPpaChargebacks;

        public TMoney revenueAdjustments;

        public TMoney totalTurnover;
    }
}
