/*
 * Base for turning an agent-to-player referral link on or off. CheckState allows activation only
 * for a link that is currently Disabled, and deactivation only for one that is currently Enabled,
 * using the session constants. Execute sends the link, agent and player guids plus the wanted flag
 * to the server. The agent comes from the controller's root object, which must be agent summary
 * info.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.ReferredPlayers
{
	abstract class AgentRefferedPlayerActivityAction : BaseRefferingAction
	{
		protected AgentRefferedPlayerActivityAction(bool activateLink)
			: base(activateLink)
		{
		}

		protected override bool CheckState(BLBase selectedObject)
		{
			var refferedPlayer = (BLAgentReferredPlayer)selectedObject;
			var referredStatusType = SessionDataCache.Instance[refferedPlayer.Server].Constants.ReferredStatusType;
			if (IsActivateLink)
			{
				return referredStatusType.Disabled.Equals(refferedPlayer.LinkStatus);
			}

			return referredStatusType.Enabled.Equals(refferedPlayer.LinkStatus);
		}

		protected override void Execute(BLBase selectedObject, IController controller)
		{
			var refferedPlayer = (BLAgentReferredPlayer)selectedObject;
			var agentSummaryInfo = (BLAgentSummaryInfo)controller.GetRootObject();
			var commandCM = new CasinoServiceMethodCall(MethodIdCM.SET_LINK_STATUS_BETWEEN_AGENT_AND_PLAYER,
					new object[]
					{
						refferedPlayer.Guid,
						agentSummaryInfo.AgentInfo.Guid,
						refferedPlayer.Player.Guid,
						IsActivateLink
					},
					refferedPlayer.Server);

			// Execute returns without waiting for the server call to finish.
			commandCM.StartAsync();
		}
	}
}
