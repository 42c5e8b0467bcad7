/*
 * Agent IP history filter by agent guids, IP address, login types, and login and logout date
 * ranges.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TAgentIpHistoryFilter : TBaseFilter {
        public TGuid[] agentIds;
        public string ipAddress;
        public TDateRange loginDate;
        public TGuid[] loginType;
        public TDateRange logoutDate;

        public TAgentIpHistoryFilter() {
        }
    }
}
