/*
 * Opens the suspicion-settings editor from a report and connects it to server calls. The action
 * creates EditSuspicionSettingsActionLogic, which fills a SuspicionSettingsBean with feature flags
 * and a Save delegate, shows the form, and then loads the current settings asynchronously. When
 * the form calls Save, the edited settings are sent back, the report is reloaded on success, and
 * the bean's callbacks report each outcome to the form.
 */
using System;
using BizLogic = Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using CommCM = Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.BizLogic;
using ReportsBase = Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.RegistrationSettings;
using Com.Torsatra.ServiceManager.Reports.Registrators;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.SuspicionSettings
{
    public class EditSuspicionSettingsAction : ReportsBase.SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Edit suspicion settings";
        }

        protected override string Permission
        {
            get
            {
                return "Edit suspicion settings";
            }
        }

        protected override void Execute(BizLogic.BLBase selectedObject, ReportsBase.IController controller)
        {
            EditSuspicionSettingsActionLogic actionLogic = new EditSuspicionSettingsActionLogic(selectedObject.Server, controller.CurrentReportContext);
            actionLogic.Call();
        }

        /// <summary>
        /// Throws NotSupportedException, so the action only works through the overload that also
        /// receives a controller.
        /// </summary>
        protected override void Execute(BLBase selectedObject)
        {
            throw new NotSupportedException();
        }
    }

    public class EditSuspicionSettingsActionLogic
    {
        readonly SuspicionSettingsBean bean;
        readonly BizLogic.IServer server;
        readonly ReportsBase.IReportContext reportContext;

        public EditSuspicionSettingsActionLogic(BizLogic.IServer server, Com.Torsatra.ServiceManager.ReportsBase.IReportContext reportContext)
        {
            this.server = server;
            this.reportContext = reportContext;
            // Feature flags are checked once for this server when the logic is built, so a feature
            // change made later does not affect a form that is already open.
            this.bean = new SuspicionSettingsBean
            {
                Save = this.Save,
                IsBlackList = ReportsBase.FeatureManager.Instance.HasFeature(new Feature(FeatureKeys.BLACK_LIST), server),
                SuspicionPlayerBetPayoutAllowed = ReportsBase.FeatureManager.Instance.HasFeature(new Feature(FeatureKeys.SUSPICION_PLAYER_BETPAYOUT), server),
                WebDocPageUrl = new WebDocPageUrl(server.Url),
            };
        }

        /// <summary>
        /// The form is shown before the settings arrive and stays without data until OnSettingsLoad
        /// fills the bean.
        /// </summary>
        public void Call()
        {
            EditSuspicionSettingsForm form = new EditSuspicionSettingsForm(bean);
            form.Show();

            CommCM.SimplifiedServiceCall.AsyncCall(CommCM.MethodIdCM.GET_SUSPICION_SETTINGS, server, new object[0], typeof(BLSuspicionSettingsEditable), OnSettingsLoad);
        }

        /// <summary>
        /// If the load fails, the method returns without invoking OnSuspicionSettingsLoad, so the
        /// form is not told about the failure and SuspicionSettingsEditable stays unset.
        /// </summary>
        private void OnSettingsLoad(object sender, CommCM.AsyncCallEventArgs eventArgs)
        {
            if (!eventArgs.IsLoaded)
                return;

            // Only the first returned object is used as the settings to edit.
            this.bean.SuspicionSettingsEditable = Utils.CollectionUtils.GetFirstElement<BLSuspicionSettingsEditable>(eventArgs.Objects);
            this.bean.OnSuspicionSettingsLoad?.Invoke(eventArgs.IsLoaded);
        }

        /// <summary>
        /// Depends on a successful load, since it builds the transport from
        /// bean.SuspicionSettingsEditable; the reply is read as a BLSuspicionSettings.
        /// </summary>
        private void Save()
        {
            CommCM.SimplifiedServiceCall.AsyncCall(CommCM.MethodIdCM.SET_SUSPICION_SETTINGS, server, new object[]
            {
                bean.SuspicionSettingsEditable.CreateTransport(),
            }, typeof(BLSuspicionSettings), OnSave);
        }

        /// <summary>
        /// Reloads the report only when the save succeeded and a report context exists, and informs
        /// the form of the outcome in every case.
        /// </summary>
        private void OnSave(object sender, CommCM.AsyncCallEventArgs eventArgs)
        {
            if (eventArgs.IsLoaded && (reportContext != null))
            {
                reportContext.ReloadReport();
            }

            this.bean.OnSave?.Invoke(eventArgs.IsLoaded);
        }
    }
}
