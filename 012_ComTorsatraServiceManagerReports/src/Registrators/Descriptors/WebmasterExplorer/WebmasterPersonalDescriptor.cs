/*
 * Describes the affiliate personal info report. GET_W_MASTER_PERSONAL loads BLWebmasterPersonal,
 * shown as a card with VisibleFilter off and a BLGUIDListFilter. EditAffiliatePersonalInfoAction
 * is both the only action and the default action type.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.PersonalInfo;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.WebmasterExplorer
{
    public class WebmasterPersonalDescriptor: ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Personal info";
        public override bool VisibleFilter => false;
        public override bool IsShowAsCard => true;
        public override MethodId LoadingMethodId => MethodIdCM.GET_W_MASTER_PERSONAL;
        public override Type TargetObjectType => typeof(BLWebmasterPersonal);
        /// <summary>
        /// The summary info and referred affiliates descriptors also use BLGUIDListFilter, so a
        /// change to that type reaches all three.
        /// </summary>
        public override Type FilterReportType => typeof(BLGUIDListFilter);
        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Affiliate personal info (Affiliate Explorer)");

        public override IList<ITreeConfigActionItem> ActionTree =>
            new ITreeConfigActionItem[]
            {
                new EditAffiliatePersonalInfoAction()
            };

        public override Type DefaultActionType => typeof(EditAffiliatePersonalInfoAction);
    }
}
