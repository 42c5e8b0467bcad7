/*
 * Drives the inactivity settings editor. The constructor wires the bean's Save and EditTemplate to
 * this class. Call fills in feature flags, shows the form, then loads the settings asynchronously.
 * Load and save results go into the bean, and the GUI learns of them through the bean's callbacks
 * when they are set.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.MessageTemplates;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.InactivitySettings
{
    class PlayersInactivitySettingsActionLogic
    {
        private readonly IServer server;
        private readonly PlayersInactivitySettingsBean bean;
        private readonly IReportContext reportContext;

        public PlayersInactivitySettingsActionLogic(IServer server, IReportContext reportContext)
        {
            this.server = server;
            this.reportContext = reportContext;

            bean = new PlayersInactivitySettingsBean();
            // The form reaches this class only through these bean delegates.
            bean.EditTemplate = EditTemplate;
            bean.Save = Save;
        }

        public void Call()
        {
            // reading features and permissions
            bean.CompPointsEnabled = FeatureManager.Instance.HasFeature(new Feature(FeatureKeys.COMP_POINTS), server);
            bean.PlayerNotificationEnabled = FeatureManager.Instance.HasFeature(new Feature(FeatureKeys.EMAIL_NOTIFICATION), server);
            bean.TemplateEnabled = PermissionsUtils.Check("Edit email template", server);

            PlayersInactivitySettingsForm frm = new PlayersInactivitySettingsForm(bean);
            // The form is shown before loading starts; the data arrives later through
            // LoadingCompleted.
            frm.Show();

            // loading
            SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_PLAYER_INACTIVITY_SETTINGS, server, typeof(BLPlayersInactivitySettingsEditable), LoadingCompleted);
        }

        private void EditTemplate(BLBaseGUID templateId)
        {
            EmailTemplateActionLogic action = new EmailTemplateActionLogic(templateId, false, server);
            action.Call();
        }

        private void LoadingCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
            // On failure the previous settings, null at first, are kept. The callback still
            // receives false.
            if (eventArgs.IsLoaded)
                bean.PlayersInactivitySettings = CollectionUtils.GetFirstElement<BLPlayersInactivitySettingsEditable>(eventArgs.Objects);

            if(bean.UpdateGUIAfterLoading != null)
                bean.UpdateGUIAfterLoading(eventArgs.IsLoaded);
        }

        private void Save()
        {
            // Requires that a load succeeded earlier, since CreateTransport is called on the
            // loaded settings.
            SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_PLAYER_INACTIVITY_SETTINGS, server, bean.PlayersInactivitySettings.CreateTransport(), SavingCompleted);
        }

        private void SavingCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
            // Reloads only when the save succeeded and a report context was supplied; the context
            // may be null.
            if (eventArgs.IsLoaded && reportContext != null)
                reportContext.ReloadReport();

            if(bean.UpdateGUIAfterSaving != null)
                bean.UpdateGUIAfterSaving(eventArgs.IsLoaded);
        }
    }
}
