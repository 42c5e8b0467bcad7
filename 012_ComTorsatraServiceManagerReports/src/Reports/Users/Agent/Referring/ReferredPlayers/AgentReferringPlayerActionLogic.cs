/*
 * Runs the manual refer-player-to-agent dialog for one agent. The constructor sets up the base
 * with the agent as a user, the player user type and the referral method id, labels the shared
 * bean and builds the form over it. Call runs the base step and sets up the form, then loads the
 * agent's player campaigns asynchronously. OnAgentLoadCampaigns passes the result to the campaign
 * list. Validate rejects a found user whose face differs from the agent's network.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Referring.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.ReferredPlayers
{
	class AgentReferringPlayerActionLogic : ManualRefferingActionLogicBase
	{
		readonly BLAgentInfo agent;
		readonly ManualReferringForm form;
		readonly AgentCampaignRepository agentCampaignRepository;

		public AgentReferringPlayerActionLogic(BLAgentInfo agent, IServer server)
				: base(UserHelper.ConvertAgentToUser(agent),
						SessionDataCache.Instance[server].Constants.UserTypes.Player,
						CommManagers.MethodIdCM.REFER_PLAYER_BY_AGENT,
						server)
		{
			this.agent = agent;
			agentCampaignRepository = new AgentCampaignRepository(server);

			bean.ReferrerUserType = "Agent";
			bean.ReferralUserType = "Player";
			form = new ManualReferringForm(bean);
			bean.FindUserView.ObjectType = "players";
		}

		public override void Call()
		{
			base.Call();
			form.InitForm();
			var types = constants.CampaignTypes;
			var getAgentCampaignsArgs = new BLGetAgentCampaignsArgs(referrer.Guid, types.AgentPlayerCampaignTypes);
			var asyncMethodCall = agentCampaignRepository.GetAgentCampaigns(getAgentCampaignsArgs);
			asyncMethodCall.OnComplete = OnAgentLoadCampaigns;
			// OnComplete is attached before the serial call starts, so the loaded campaigns reach
			// OnAgentLoadCampaigns.
			new MethodsSerialCall(server, null, asyncMethodCall).Call();
		}

		protected override bool Validate()
		{
			if (agent.Network != FoundUser.Face)
			{
				MessageHelper.ShowErrorMessage(Resources.AGENT_AND_PLAYER_MUST_HAVE_SAME_FACES);
				return false;
			}

			return true;
		}

		void OnAgentLoadCampaigns(AsyncCallEventArgs eventArgs)
		{
			// A failed load and a load that returns no campaigns both show the same error.
			// Otherwise each object is cast to BLAgentCampaign, which throws for any other type,
			// and wrapped in a collection item.
			if (eventArgs.IsLoaded && 0 != eventArgs.Objects.Count)
			{
				ICollection<CollectionItem<BLAgentCampaign>> collection = eventArgs.Objects.Cast<BLAgentCampaign>()
						.Select(campaign => new CollectionItem<BLAgentCampaign>(campaign))
						.ToList();
				UpdateCampaigns(collection);
			}
			else
			{
				ShowError(Resources.UNABLE_TO_LOAD_AGENT_CAMPAIGNS);
			}
		}
	}
}
