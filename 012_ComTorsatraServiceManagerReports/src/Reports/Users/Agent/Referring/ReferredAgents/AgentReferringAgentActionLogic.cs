/*
 * Drives the manual dialog for referring one agent as a sub-agent of another, including revenue
 * percents. Call opens the form and requests the referrer's campaigns and the referrer's gross
 * revenue percents. The percents handler builds PercentsDictionary keyed by SynId, holding the
 * referrer's percent. When a referral agent is found, that agent's percents are loaded. They are
 * merged into each entry's SubAgent value only if every one of the sub-agent's SynIds already has
 * an entry from the referrer. Otherwise an error lists the missing parameters. So the referrer's
 * percents must be loaded before a referral is chosen.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.ReferredPlayers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Settings.RevenueSettings;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Referring.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.ReferredAgents
{
    internal class AgentReferringAgentActionLogic : ManualRefferingActionLogicBase
    {
        private readonly BLAgentInfo agent;
        private readonly ManualReferringWithPercentsForm form;
        private readonly AgentCampaignRepository agentCampaignRepository;
        private readonly AgentRevenueSettingsRepository agentRevenueSettingsRepository;

        public AgentReferringAgentActionLogic(BLAgentInfo agent, IServer server) : 
            base(UserHelper.ConvertAgentToUser(agent), 
                SessionDataCache.Instance[server].Constants.UserTypes.Agent,
                MethodIdCM.REFER_AGENT_BY_AGENT,server)
        {
            this.agent = agent;
            agentCampaignRepository = new AgentCampaignRepository(server);
            agentRevenueSettingsRepository = new AgentRevenueSettingsRepository(server);
            bean.ReferrerUserType = "Agent";
            bean.ReferralUserType = "Agent";
            // Marks the operation as agent under agent sub-referring on the shared bean that the
            // form reads.
            bean.IsSubReffering = true;

            form = new ManualReferringWithPercentsForm(bean);
            bean.FindUserView.ObjectType = "agents";
        }

        public override void Call()
        {
            base.Call();
            form.InitForm();

            // Both calls go to MethodsSerialCall in this order, and each result goes to its own
            // OnComplete handler.
            var methodCalls = new [] { LoadAgentCampaigns(), LoadAgentPercents() };
            new MethodsSerialCall(server, null, methodCalls).Call();
        }

        private MethodCallInfo LoadAgentCampaigns()
        {
            var types = constants.CampaignTypes;
            var args = new BLGetAgentCampaignsArgs(agent.Guid, types.SubAgentCampaignTypes);
            var call = agentCampaignRepository.GetAgentCampaigns(args);
            call.OnComplete = OnAgentLoadCampaigns;
            return call;
        }

        private const string PERCENTS_ERROR_MESSAGE =
            "Agent {0} must have following revenue settings parameters:";

        /// <summary>
        /// Shared by the referrer and referral loads; only the agent id and the completion handler
        /// differ.
        /// </summary>
        private MethodCallInfo LoadAgentPercents(BLBaseGUID agentId, System.Action<AsyncCallEventArgs> callHandler)
        {
            var call = agentRevenueSettingsRepository.GetAgentRevenueSettings(new BLGetAgentRevenueSettingsArgs(agentId, false));
            call.OnComplete = callHandler;
            return call;
        }

        private MethodCallInfo LoadAgentPercents()
        {
            return LoadAgentPercents(agent.Guid, OnAgentPercentsLoadComplete);
        }

        protected override void UpdateReferralByFoundUser()
        {
            base.UpdateReferralByFoundUser();

            var methodCalls = LoadSubAgentPercents();
            new MethodsSerialCall(server, null, methodCalls).Call();
        }

        private void OnAgentLoadCampaigns(AsyncCallEventArgs eventArgs)
        {
            // An empty campaign list counts as a failure and shows the same error as a failed
            // load.
            if (eventArgs.IsLoaded && eventArgs.Objects.Count != 0)
            {                
                var campaigns = eventArgs.Objects.Cast<BLAgentCampaign>().Select(campaign => new CollectionItem<BLAgentCampaign>(campaign)).ToList();
                UpdateCampaigns(campaigns);
            }
            else
            {
                ShowError(Resources.UNABLE_TO_LOAD_AGENT_CAMPAIGNS);
            }
        }

        private MethodCallInfo LoadSubAgentPercents()
        {
            return LoadAgentPercents(FoundUser.User.Guid, LoadSubAgentPercentsCompleted);

        }

        private void LoadSubAgentPercentsCompleted(AsyncCallEventArgs eventArgs)
        {
            if (eventArgs.IsLoaded)
            {
                var lackingPercents = new List<string>();
                // Only the first returned settings object is used; First throws if the call
                // returned none.
                var percents = eventArgs.Objects.Cast<BLAgentRevenueSettingsEditable>().First().PlayerGrossRevenueSettings.Percents;
                foreach (var referralPercent in percents)
                {
                    var id = referralPercent.SynId;
                    // Example: the referrer has SynIds {A, B} and the sub-agent has {A, C}; C's
                    // parameter is listed, and no SubAgent value is set at all.
                    if (!bean.PercentsDictionary.ContainsKey(id))
                    {
                        lackingPercents.Add(referralPercent.Parameter);
                    }
                }

                if (lackingPercents.Count != 0)
                {
                    // A heading naming the referrer goes first, so the message reads as the title
                    // followed by the missing parameters.
                    lackingPercents.Insert(0, string.Format(PERCENTS_ERROR_MESSAGE, referrer.Name));

                    MessageHelper.ShowErrorMessage(BLHelper.GetStringFromList(lackingPercents));                    
                    // Returning here also skips OnReferralUpdated, so the form is not told about a
                    // partial referral.
                    return;
                }

                foreach (var referralPercent in percents)
                {
                    bean.PercentsDictionary[referralPercent.SynId].SubAgent = referralPercent.Percent;                    
                }
            }
            else
            {
                // Unlike the other load handlers, a failure here throws instead of calling
                // ShowError.
                throw new General.LogicException(Resources.ERROR_LOADING_AGENT_GROSS_REVENUE_PERCENTS);
            }

            bean.OnReferralUpdated?.Invoke();
        }

        private void OnAgentPercentsLoadComplete(AsyncCallEventArgs eventArgs)
        {
            if (!eventArgs.IsLoaded)
            {
                ShowError(Resources.ERROR_LOADING_AGENT_GROSS_REVENUE_PERCENTS);
                return;
            }
            var percents = eventArgs.Objects.Cast<BLAgentRevenueSettingsEditable>().First().PlayerGrossRevenueSettings.Percents;
            var percentsList = new Dictionary<string, ManualReferringBean.ReferringPercentContainer>();
            foreach (var revenuePercent in percents)
            {
                var refPercent = new ManualReferringBean.ReferringPercentContainer
                {
                    ProgramName = revenuePercent.ProgramName,
                    Parameter = revenuePercent.Parameter,
                    Agent = revenuePercent.Percent,
                    Id = revenuePercent.SynId
                };
                // Dictionary.Add throws ArgumentException if two percents share a SynId.
                percentsList.Add(revenuePercent.SynId, refPercent);
            }
            // The whole dictionary is replaced, so SubAgent values merged from an earlier referral
            // are dropped.
            bean.PercentsDictionary = percentsList;

            bean.OnAgentPercentsUpdated?.Invoke();
        }
    }
}
