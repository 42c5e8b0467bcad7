/*
 * Describes the failed login settings card. It loads BLFailedLoginSettings through
 * LIST_PLAYER_FAILED_LOGIN_REGISTRATION_SETTINGS, hides its filter and types it as BLEmptyFilter,
 * uses LayoutReportGridContext, and links the failed login documentation page.
 * EditFailedLoginSettingsAction is both the only listed action and the default action.
 */
using System;
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.FailedLogin;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PlayerControl.FraudControl
{
    public class FailedLoginActionDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override String Title
        {
            get
            {
                return "Failed login settings";
            }
        }

        /// <summary>
        /// Card view is paired with VisibleFilter set to false and with BLEmptyFilter below, the
        /// same combination that BlackLabelDescriptor and IovationSettingsDescriptor use.
        /// </summary>
        public override Boolean IsShowAsCard
        {
            get { return true; }
        }

        /// <summary>
        /// True, as in the other card-style settings descriptors of this folder.
        /// </summary>
        public override Boolean FullReloadByChangedObjects
        {
            get
            {
                return true;
            }
        }

        public override MethodId LoadingMethodId
        {
            get
            {
                return MethodIdCM.LIST_PLAYER_FAILED_LOGIN_REGISTRATION_SETTINGS;
            }
        }

        public override Boolean VisibleFilter
        {
            get
            {
                return false;
            }
        }

        public override Type TargetObjectType
        {
            get
            {
                return typeof(BLFailedLoginSettings);
            }
        }

        public override Type FilterReportType
        {
            get
            {
                return typeof(BLEmptyFilter);
            }
        }

        public override WebDocPage WebDocPage
        {
            get
            {
                return WebDocPages.DOCS_URL_FAILED_LOGIN_ACTIONS;
            }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                // The permission name "Failed login action settings" differs from the title
                // "Failed login settings". The two strings are independent, so renaming one leaves
                // the other unchanged.
                return new PermissionsInfo("Failed login action settings");
            }
        }

        public override Type ReportContexType
        {
            get
            {
                return typeof(LayoutReportGridContext);
            }
        }


        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                return new ITreeConfigActionItem[]
                {
                    new EditFailedLoginSettingsAction()
                };
            }
        }

        /// <summary>
        /// The same type as the single ActionTree entry, so the default action is one of the listed
        /// ones.
        /// </summary>
        public override Type DefaultActionType
        {
            get
            {
                return typeof(EditFailedLoginSettingsAction);
            }
        }
    }
}
