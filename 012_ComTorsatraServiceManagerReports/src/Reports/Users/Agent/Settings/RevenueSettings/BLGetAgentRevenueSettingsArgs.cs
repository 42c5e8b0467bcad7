/*
 * Carries the request arguments for loading an agent's revenue settings, the agent id and a
 * withLimits flag. It turns them into the transport object sent with the call.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Settings.RevenueSettings
{
    internal class BLGetAgentRevenueSettingsArgs : ITransportable<TGetAgentRevenueSettingsArgs>
    {
        private readonly BLBaseGUID agentId;
        private readonly bool withLimits;

        /// <summary>
        /// withLimits defaults to false; AgentRevenueSettingsService passes true.
        /// </summary>
        public BLGetAgentRevenueSettingsArgs(
            BLBaseGUID agentId,
            bool withLimits = false)
        {
            this.agentId = agentId;
            this.withLimits = withLimits;
        }

        public TGetAgentRevenueSettingsArgs CreateTransport()
        {
            return new TGetAgentRevenueSettingsArgs
            {
                agentId = TLConverter.PrepareGuid(agentId),
                withLimits = withLimits
            };
        }
    }
}
