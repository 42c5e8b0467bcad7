/*
 * Agent list filter extending TWalletFilter: text matches on email, names, login and login IP,
 * network and permissions group and status guids, and ranges over balance, referral counts, three
 * revenue kinds and signup date.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TAgentsFilter : TWalletFilter {
        public string agentEmail;
        public string agentFirstName;
        public string agentLastName;
        public string agentLogin;
        public string[] agentNetwork;
        public TDecimalRange balance;
        public string loginIpAddress;
        public TGuid[] permissionsGroups;
        public TLongRange referredAgents;
        public TLongRange referredPlayers;
        public TDecimalRange revenueFromAgents;
        public TDecimalRange revenueFromPlayers;
        public TDecimalRange revenueFromPlayersDeposits;
        public TDateRange signupDate;
        public TGuid[] status;

        public TAgentsFilter() {
        }
    }
}
