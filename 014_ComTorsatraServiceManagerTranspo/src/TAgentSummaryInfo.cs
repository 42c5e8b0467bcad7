/*
 * Summary row for one agent: balance, net revenue and revenue from agents, players, player
 * deposits and adjustments, referral counts, the referring agent's guid and login, permissions
 * group name, last IP and a signup date that may be null.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

    using Com.Torsatra.ServiceManager.TransportLayer;

    public class TAgentSummaryInfo : TIdentifiableTransportObject {
        public TAgentInfo agent;
        public TMoney balance;
        public string lastIp;
        public TMoney netRevenue;
        public string permissionsGroupName;
        public long referredAgents;
        public long referredPlayers;
        public TGuid referrerAgentId;
        public string referrerAgentLogin;
        public TMoney revenueAdjustments;
        public TMoney revenueFromAgents;
        public TMoney revenueFromPlayers;
        public TMoney revenueFromPlayersDeposits;
        public System.Nullable<System.DateTime> signupDate;

        public TAgentSummaryInfo() {
        }
    }
}
