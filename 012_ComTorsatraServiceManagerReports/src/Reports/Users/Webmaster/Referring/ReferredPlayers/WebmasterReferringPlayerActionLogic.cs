/*
 * Opens manual referring of a player to a webmaster's campaign from the webmaster's side. The
 * constructor hands the base logic the webmaster (converted to a user), the player user type and
 * the REFER_PLAYER_BY_WEBMASTER method. It then sets the shared bean's referrer type to affiliate
 * and its referral type to player, and builds a form over the bean. Call runs the base call,
 * initialises the form and loads the webmaster's cost-per-acquisition and revenue-share campaigns.
 */
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Referring.ReferredPlayers {
    /// <summary>
    /// Логика выполнения ручного реферирования игрока компанигми в интерфейсе вэбмастера.
    /// </summary>
    internal class WebmasterReferringPlayerActionLogic : Agent.Referring.ReferredPlayers.ManualRefferingActionLogicBase {
        /// <summary>
        /// Вэб-мастер, чью компанию будем менять.
        /// </summary>
        private readonly Users.Common.BLWebmaster webmaster;

        /// <summary>
        /// Форма.
        /// </summary>
        private readonly Common.ManualReferringForm form;

        /// <summary>
        /// Служебный конструктор.
        /// </summary>
        /// <param name="webmaster">Вэб-мастер, чью компанию будем менять.</param>
        /// <param name="server">Сервер.</param>
        public WebmasterReferringPlayerActionLogic(Users.Common.BLWebmaster webmaster, BizLogic.IServer server)
            :
                base(
                    Users.Common.UserHelper.ConvertWebmasterToUser(webmaster),
                    SessionDataCache.Instance[server].Constants.UserTypes.Player,
                    CommManagers.MethodIdCM.REFER_PLAYER_BY_WEBMASTER,
                    server
                )
        {
            this.webmaster = webmaster;
            bean.ReferrerUserType = "Affiliate";
            // The referral type is "Player" here, where the affiliate variant uses "Affiliate" and
            // also sets a sub-referral flag.
            bean.ReferralUserType = "Player";
            // The form wraps the same bean whose referrer and referral types were set just above.
            form = new Common.ManualReferringForm(bean);
            // The user search looks up players rather than affiliates.
            bean.FindUserView.ObjectType = "players";
        }

        /// <summary>
        /// Вызов действия.
        /// </summary>
        public override void Call() {
            // The base call runs before the form is initialised and campaigns are loaded.
            base.Call();
            form.InitForm();
            LoadWebmasterCampaignsForPlayers();
        }

        /// <summary>
        /// Загрузить рекламные кампании.
        /// </summary>
        private void LoadWebmasterCampaignsForPlayers() {
            // Limits the campaign list to the webmaster being changed.
            var filter = new AffiliateCampaigns.BLCampaignFilter(server) {
                WebmasterIds = new BizLogic.BLGUIDList(webmaster.Guid)
            };
            var campaignType = constants.CampaignTypes;
            // Both of these campaign types are selected at once, so campaigns of either type are
            // loaded.
            filter.CampaignTypeSelector.SelectItems(campaignType.CostPerAcquisition, campaignType.RevenueShare);
            LoadWebmasterCampaigns(filter, webmaster);
        }
    }
}
