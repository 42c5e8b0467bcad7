/*
 * Collects the per-server settings the give-bonus dialog needs. On construction it checks the
 * promotional-code and e-mail-notification features and fixes the mass-player e-mail template
 * type. It also builds a documentation URL from the server address. The template navigation
 * service is created only when e-mail notification is on, so it stays null otherwise.
 * LoadEmailTemplates fetches templates of the same type the navigation service was given, which
 * keeps the picker and its list in step.
 */
using System.Threading.Tasks;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.DictionaryService;
using Com.Torsatra.ServiceManager.CommManagers.DictionaryService;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;

using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.GiveBonus
{
    internal class GiveBonusService
    {
        private readonly BLBaseGUID emailTemplateType;
        private readonly EmailTemplateRepository emailTemplateRepository;

        public GiveBonusService(IServer server)
        {
            // Constants are read from the session cache for this server, so the template type
            // matches that server's own constant table.
            var constants = SessionDataCache.Instance[server].Constants;
            
            PromoCodeFeatureEnabled = ServiceManager.ReportsBase.FeatureManager.Instance.HasFeature(new BaseUI.Feature(Registrators.FeatureKeys.PROMOTIONAL_CODES), server);
            emailTemplateRepository = new EmailTemplateRepository(server);
            EmailNotificationFeatureEnabled = ServiceManager.ReportsBase.FeatureManager.Instance.HasFeature(new BaseUI.Feature(Registrators.FeatureKeys.EMAIL_NOTIFICATION), server);
            emailTemplateType = constants.EmailTemplateTypes.MassPlayer;
            // When the feature is off, MessageTemplateNavigationService is left null; the view
            // model checks EmailNotificationFeatureEnabled before using it.
            if (EmailNotificationFeatureEnabled)
            {
                MessageTemplateNavigationService = new Global.Tools.Templates.TemplatesList.MessageTemplateNavigationService(emailTemplateType, server);
            }

            WebDocPageUrl = new WebDocPageUrl(server.Url);
        }

        public bool PromoCodeFeatureEnabled { get; }
        public bool EmailNotificationFeatureEnabled { get; }
        public Global.Tools.Templates.TemplatesList.MessageTemplateNavigationService MessageTemplateNavigationService { get; }
        public WebDocPageUrl WebDocPageUrl { get; }

        /// <summary>
        /// Returns the repository task as is, with no awaiting or filtering, so load errors reach
        /// the caller inside the result.
        /// </summary>
        public Task<DictionaryServiceResult<BLEntityItem>> LoadEmailTemplates()
        {
            return emailTemplateRepository.GetMailTemplateItems(emailTemplateType);
        }
    }
}
