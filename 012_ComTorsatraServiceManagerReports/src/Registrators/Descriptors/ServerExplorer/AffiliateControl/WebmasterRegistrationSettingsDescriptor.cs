/*
 * Describes the affiliate registration settings view. GET_WEBMASTER_REGISTRATION_SETTINGS loads
 * BLWebmasterRegistrationSettings with no filter input, and its only action, which is also the
 * default, edits those settings.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Settings.Registration;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.CommManagers;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.AffiliateControl
{
    public class WebmasterRegistrationSettingsDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Affiliate registration settings";

        /// <summary>
        /// The filter panel is hidden because FilterReportType is the empty filter.
        /// </summary>
        public override bool VisibleFilter => false;

        public override MethodId LoadingMethodId => MethodIdCM.GET_WEBMASTER_REGISTRATION_SETTINGS;

        public override Type TargetObjectType => typeof(BLWebmasterRegistrationSettings);

        /// <summary>
        /// The type is written with its full namespace because BizLogic is not imported in this
        /// file.
        /// </summary>
        public override Type FilterReportType => typeof(Com.Torsatra.ServiceManager.BizLogic.BLEmptyFilter);

        public override ReportsBase.Permissions.PermissionsInfo PermissionsInfo => new ReportsBase.Permissions.PermissionsInfo("Affiliate registration settings");
        /// <summary>
        /// A single-entry tree; the array and its action are created anew on each read.
        /// </summary>
        public override System.Collections.Generic.IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
        {
            new EditWebmasterRegistrationSettingsAction()
        };

        public override Type DefaultActionType => typeof(EditWebmasterRegistrationSettingsAction);
    }
}
