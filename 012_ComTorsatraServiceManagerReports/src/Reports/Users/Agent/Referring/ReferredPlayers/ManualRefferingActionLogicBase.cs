/*
 * Drives the manual referring dialog through a shared ManualReferringBean that the view reads and
 * raises events on. The constructor sets the referrer text and wires the Validate and OnReferUser
 * callbacks. Call then creates the user search presenter, whose selection changes go to
 * ReferralSelected, and that method sorts the pick into self, already referred by this referrer,
 * or a new referral. OnReferUser asks before moving a user who already has a referrer, then makes
 * an asynchronous service call with the referrer, campaign and user GUIDs and reports the result
 * through bean.OnReferFinished. Campaigns load asynchronously into bean.Campaigns, and failures go
 * out through bean.OnErrorOccured.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Single;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Referring.AffiliateCampaigns;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Referring.Common;
using Properties = Com.Torsatra.ServiceManager.Reports.Properties.Resources;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.ReferredPlayers
{
    internal abstract class ManualRefferingActionLogicBase
    {
        /// <summary>
        /// State shared with the view: callbacks it invokes, results this class writes back, and
        /// notifications raised on it.
        /// </summary>
        protected readonly ManualReferringBean bean;

        protected readonly BLUser referrer;
        private readonly BLBaseGUID referralUserTypeGUID;
        private readonly MethodId referMethodID;
        /// <summary>
        /// Null until Call runs, so FoundUser throws if it is read before Call.
        /// </summary>
        private FindSingleObjectPresenter<FoundUserRow> findUserPresenter;

        protected ManualRefferingActionLogicBase(BLUser referrer, BLBaseGUID referralUserTypeGUID, MethodId referMethodID, IServer server)
        {
            this.server = server;
            constants = SessionDataCache.Instance[server].Constants;
            // Binding the virtual Validate here means subclass overrides are the ones the view
            // calls. PrepareUserInfo is static, so it can run before this.referrer is set.
            bean = new ManualReferringBean
                {
                    ReferrerInfo = PrepareUserInfo(referrer),
                    Validate = Validate,
                    OnReferUser = OnReferUser
                };
            this.referrer = referrer;
            this.referralUserTypeGUID = referralUserTypeGUID;
            this.referMethodID = referMethodID;
        }

        protected readonly BLConstants constants;
        protected readonly IServer server;

        protected FoundUserRow FoundUser => findUserPresenter.Selected;

        public virtual void Call()
        {
            // The search is limited to users of referralUserTypeGUID on the referrer's server.
            // Overrides of Call must call the base version, or FoundUser has no presenter to read.
            findUserPresenter = new FindSingleObjectPresenter<FoundUserRow>(bean.FindUserView, new FindUserService(referralUserTypeGUID, referrer.Server))
            {
                SelectionChanged = ReferralSelected,
            };
        }

        private void ReferralSelected()
        {
            try
            {
                // Clears the previous classification first, so flags from an earlier pick do not
                // stay when the selection changes or is emptied.
                bean.ClearReferral();

                if (FoundUser != null)
                {
                    BLUser referralReferrer = FoundUser.Referrer;

                    if (FoundUser.User.Guid.Equals(referrer.Guid))
                    {
                        // A user cannot refer themselves; the view is told through the flag and no
                        // referral info is filled in.
                        bean.ReferToItself = true;
                    }
                    else if (referralReferrer != null && referralReferrer.Guid.Equals(referrer.Guid))
                    {
                        // Already referred by this same referrer, so only the info text is shown
                        // and no move is offered.
                        bean.AlreadyReferredInfo = PrepareUserInfo(FoundUser.User);
                    }
                    else
                    {
                        // Any other case, including a user referred by someone else, goes to the
                        // overridable referral update.
                        UpdateReferralByFoundUser();
                    }
                }

                // Raised even when the selection was cleared, so the view refreshes after
                // ClearReferral.
                if (bean.OnReferralUpdated != null)
                {
                    bean.OnReferralUpdated();
                }
            }
            catch (LogicException e)
            {
                // Only LogicException is turned into an error message; other exceptions propagate
                // to the caller.
                ShowError(e.Message);
            }
        }

        protected void LoadWebmasterCampaigns(BLCampaignFilter campaignFilter, BLWebmaster webmaster)
        {
            // Adds to the caller's filter instance, so calling this twice with the same filter
            // adds the webmaster id twice.
            campaignFilter.Ids.Add(webmaster.Guid);
            // Asynchronous call; the rows come back as BLRevenueFromCampaign objects and are
            // handled in OnWebmasterLoadCampaigns.
            SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_CAMPAIGNS, webmaster.Server,
                new object[] { campaignFilter.GetTransport() }, typeof(BLRevenueFromCampaign), OnWebmasterLoadCampaigns);
        }

        private void OnWebmasterLoadCampaigns(object sender, AsyncCallEventArgs eventArgs)
        {
            var campaigns = new List<CollectionItem<BLAgentCampaign>>();

            if (eventArgs.IsLoaded)
            {
                foreach (BLRevenueFromCampaign item in eventArgs.Objects)
                {
                    campaigns.Add(new CollectionItem<BLAgentCampaign>(item.Campaign));
                }

                // Only a non-empty list replaces bean.Campaigns; a failed load and an empty result
                // both fall through to the same error.
                if (campaigns.Count != 0)
                {
                    UpdateCampaigns(campaigns);
                    return;
                }
            }

            // GetUserTypeText throws for a referral type other than player, affiliate or agent.
            ShowError(string.Format(Properties.Resources.HAS_NO_CAMPAIGNS_TO_REFER, referrer.Name, GetUserTypeText(referralUserTypeGUID)));
        }

        protected virtual void UpdateReferralByFoundUser()
        {
            bean.ReferralInfo = UserHelper.GetFoundUserText(FoundUser.User);
        }

        /// <summary>
        /// The default accepts everything; subclasses override it to block the refer step.
        /// </summary>
        protected virtual bool Validate() => true;

        private void OnReferUser()
        {
            // With nothing selected this returns at once, and OnReferFinished is not raised.
            if (FoundUser == null)
            {
                return;
            }

            // The question is asked only when the user already has a referrer; answering No
            // reports an unsuccessful finish, and any other answer continues to the service call.
            if (FoundUser.Referrer != null && MessageHelper.ShowQuestionMessage(PrepareUserAlreadyReferredMessage()) == System.Windows.Forms.DialogResult.No)
            {
                if (bean.OnReferFinished != null)
                {
                    bean.OnReferFinished(false);
                }

                return;
            }

            // Arguments go in the order referrer, selected campaign, referred user; the result is
            // handled in OnReferFinished.
            SimplifiedServiceCall.AsyncCall(referMethodID, referrer.Server,
                new object[] { referrer.Guid, bean.SelectedCampaign.Guid, FoundUser.User.Guid }, OnReferFinished);
        }

        private void OnReferFinished(object sender, AsyncCallEventArgs eventArgs)
        {
            if (bean.OnReferFinished != null)
            {
                // The load flag is passed as the success result to the view.
                bean.OnReferFinished(eventArgs.IsLoaded);
            }
        }

        protected void UpdateCampaigns(ICollection<CollectionItem<BLAgentCampaign>> campaigns)
        {
            // Replaces the contents rather than adding, so an earlier campaign list does not
            // remain.
            bean.Campaigns.Clear();
            bean.Campaigns.AddRange(campaigns);

            if (bean.OnCampaignsUpdated != null)
            {
                bean.OnCampaignsUpdated();
            }
        }

        protected void ShowError(string errorMessage)
        {
            // With no subscriber the message is dropped without any notice.
            if (bean.OnErrorOccured != null)
            {
                bean.OnErrorOccured(errorMessage);
            }
        }

        private string PrepareUserAlreadyReferredMessage()
        {
            // For example, a player referred by agent a1 (A One) that is being moved to agent b2
            // (B Two) reads: "Selected player already referred by agent (a1 A One). Do you really
            // want to move him to agent (b2 B Two)".
            return string.Format("Selected {0} already referred by {1} ({2} {3}).\nDo you really want to move him to {4} ({5} {6})",
                GetUserTypeText(FoundUser.User.UserType), GetUserTypeText(FoundUser.Referrer.UserType), FoundUser.Referrer.Name, FoundUser.Referrer.FullName,
                GetUserTypeText(referrer.UserType), referrer.Name, referrer.FullName);
        }

        /// <summary>
        /// Maps the three known user type GUIDs to lowercase words; any other type throws.
        /// </summary>
        private string GetUserTypeText(BLBaseGUID userType)
        {
            BLUserTypes userTypes = constants.UserTypes;

            if (userType.Equals(userTypes.Player))
            {
                return "player";
            }
            
            if (userType.Equals(userTypes.Webmaster))
            {
                return "affiliate";
            }
            
            if (userType.Equals(userTypes.Agent))
            {
                return "agent";
            }

            throw new Exception("Unknown referring user type");
        }

        /// <summary>
        /// Name a1 with full name B C gives "a1 (B C)", and an empty or null full name gives just
        /// "a1".
        /// </summary>
        private static string PrepareUserInfo(BLUser user)
        {
            if (String.IsNullOrEmpty(user.FullName))
                return user.Name;
            else
                return user.Name + " (" + user.FullName + ")";
        }
    }
}
