/*
 * Describes the affiliate email settings report. GET_W_MASTER_MAIL_SETTINGS loads
 * BLWebmasterMailSettings, shown as a card with VisibleFilter off. Its filter type is IGUIDArray,
 * the same type the tournament info descriptor uses.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Settings.EmailSettings;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.WebmasterExplorer
{
    public class WebmasterMailSettingsDescriptor: ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Email settings";
        public override bool VisibleFilter => false;
        public override bool IsShowAsCard => true;
        public override MethodId LoadingMethodId => MethodIdCM.GET_W_MASTER_MAIL_SETTINGS;
        public override Type TargetObjectType => typeof(BLWebmasterMailSettings);
        public override Type FilterReportType => typeof(IGUIDArray);
        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Affiliate email settings (Affiliate Explorer)");

        /// <summary>
        /// Its only action, EditAffiliateEmailSettingsAction, is also the default action type.
        /// WebmasterPersonalDescriptor, the other card report in this group, follows the same
        /// pattern.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree =>
            new ITreeConfigActionItem[]
            {
                new EditAffiliateEmailSettingsAction()
            };

        public override Type DefaultActionType => typeof(EditAffiliateEmailSettingsAction);
    }
}
