/*
 * Row for the player-side view of transfers from agents. It reuses the base conversion and adds a
 * clickable agent link column, which takes the place in the column order where the base's plain
 * AgentLogin string would go.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Transfers.TransfersFromAgent
{
    [ClassVersion("1.7")]
    internal class BLTransfersToPlayerForPlayer : BLBaseTransfersToPlayer
	{
		protected BLTransfersToPlayerForPlayer()
			: base()
		{ }

		protected BLTransfersToPlayerForPlayer(TAgentToPlayerTransfer obj, IServer server)
			: base(obj, server)
		{ }

        [CommonCategory, DisplayText("Agent"), ShowLinkButton]
        public AgentExplorerLink AgentLoginLink => new AgentExplorerLink(Agent);

        public override string DefaultExplorer => "AgentLogin";

        public override string GetCaption() => "Transfer from Agent";
		public override string[] GetOrderProperties()
		{
			// The strings must match property names; the plain AgentLogin column is left out here
			// in favour of AgentLoginLink.
			return new[] { "InitiatorLogin", "TransferId", "Date", "ShortId", "PlayerLogin", "AgentLoginLink", "TransfersType", "Amount", "Comment" };
		}
    }
}
