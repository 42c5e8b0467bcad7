/*
 * Row for one player referred by an agent: current balance, comp points and level, total and
 * unpaid deposit and rake, paid and unpaid revenue, registration date, last revenue details and
 * referring info.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TReferredPlayersItem : TIdentifiableTransportObject {
        public TGuid agentId;
        public string agentLogin;
        public TGuid campaignType;
        public TGuid compPointsLevel;
        public TMoney currentBalance;
        public TMoney earnedCompPoints;
        public TLastRevenueDetails lastRevenueDetails;
        public TMoney paidRevenue;
        /// <summary>
        /// Three separate arrays keep permanent exclusions, permanent inclusions and simple
        /// inclusions in player groups apart.
        /// </summary>
        public TPlayerGroupName[] permanentlyExcludedFromGroups;
        public TPlayerGroupName[] permanentlyIncludedInGroups;
        public TPlayer player;
        public TReferringInfo referringInfo;
        public System.Nullable<System.DateTime> registrationDate;
        public TPlayerGroupName[] simplyIncludedInGroups;
        public TMoney totalDeposit;
        public TMoney totalRake;
        public TMoney unpaidDeposit;
        public TMoney unpaidRake;
        public TMoney unpaidRevenue;

        public TReferredPlayersItem() {
        }
    }
}
