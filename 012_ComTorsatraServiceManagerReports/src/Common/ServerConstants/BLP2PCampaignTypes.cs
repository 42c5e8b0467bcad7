/*
 * Holds the single P2P campaign type identifier, read from the transport's p2P_REFERRING field and
 * wrapped once as a read-only BLGuid.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
using BLGuid = Com.Torsatra.ServiceManager.BizLogic.BLBaseGUID;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLP2PCampaignTypes
    {
        private readonly BLGuid p2p_referring;

        public BLP2PCampaignTypes(TP2PCampaignTypes p2PCampaignTypes)
        {
            this.p2p_referring = new BLGuid(0, p2PCampaignTypes.p2P_REFERRING);
        }

        public BLGuid P2PReferring { get { return this.p2p_referring; } }
    }
}
