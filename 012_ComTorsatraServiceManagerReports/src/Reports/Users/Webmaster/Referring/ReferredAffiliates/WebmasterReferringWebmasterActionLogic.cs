/*
 * Opens manual referring of one affiliate under another from the webmaster's side. The constructor
 * hands the base logic the webmaster (converted to a user), the webmaster user type and the
 * REFER_WEBMASTER_BY_WEBMASTER method. It then marks the shared bean as an affiliate-to-affiliate
 * sub-referral and builds a form over that bean. Call runs the base call, initialises the form and
 * loads the webmaster's sub-affiliate campaigns.
 */
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Referring.ReferredAffiliates {
    /// <summary>
    /// Логика выполнения ручного реферирования веб-мастера компанигми в интерфейсе вэбмастера.
    /// </summary>
    internal class WebmasterReferringWebmasterActionLogic : Agent.Referring.ReferredPlayers.ManualRefferingActionLogicBase {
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
        public WebmasterReferringWebmasterActionLogic(Users.Common.BLWebmaster webmaster, BizLogic.IServer server)
            :
                base(
                    Users.Common.UserHelper.ConvertWebmasterToUser(webmaster),
                    SessionDataCache.Instance[server].Constants.UserTypes.Webmaster,
                    CommManagers.MethodIdCM.REFER_WEBMASTER_BY_WEBMASTER,
                    server
                )
        {
            this.webmaster = webmaster;
            bean.ReferrerUserType = "Affiliate";
            bean.ReferralUserType = "Affiliate";
            // Sub-referral flag; the player variant of this logic leaves it unset.
            bean.IsSubReffering = true;
            // The form is built over the same bean, so it sees the field values set above.
            form = new Common.ManualReferringForm(bean);
            // The user search looks up affiliates rather than players.
            bean.FindUserView.ObjectType = "affiliates";
        }

        /// <summary>
        /// Вызов действия.
        /// </summary>
        public override void Call() {
            // Order kept: base call, then form setup, then the campaign load.
            base.Call();
            form.InitForm();
            LoadWebmasterCampaignsForWebmaster();
        }

        /// <summary>
        /// Загрузить рекламные кампании.
        /// </summary>
        private void LoadWebmasterCampaignsForWebmaster() {
            // Restricts the campaign query to the one webmaster being changed.
            var filter = new AffiliateCampaigns.BLCampaignFilter(server) {
                WebmasterIds = new BizLogic.BLGUIDList(webmaster.Guid)
            };
            var campaignType = constants.CampaignTypes;
            // Only sub-affiliate campaigns are selected, unlike the player variant, which selects
            // cost-per-acquisition and revenue-share campaigns.
            filter.CampaignTypeSelector.SelectItems(campaignType.SubAffiliate);
            LoadWebmasterCampaigns(filter, webmaster);
        }
    }
}
