/*
 * Describes the Iovation settings card, which loads BLIovationSettings through
 * GET_IOVATION_SETTINGS. Like the black label and failed login descriptors, it shows as a card,
 * reloads fully on changed objects, hides its BLEmptyFilter and uses LayoutReportGridContext.
 * Editing goes through EditIovationSettingsAction, which is both the only listed action and the
 * default action.
 */
using System;
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.IovationSettings;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PlayerControl.FraudControl
{
    public class IovationSettingsDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override String Title
        {
            get
            {
                return "Iovation settings";
            }
        }

        /// <summary>
        /// Returns true; the Iovation devices list descriptor in the same folder does not override
        /// this.
        /// </summary>
        public override Boolean IsShowAsCard
        {
            get { return true; }
        }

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
                return MethodIdCM.GET_IOVATION_SETTINGS;
            }
        }

        /// <summary>
        /// False, paired with BLEmptyFilter as the filter type.
        /// </summary>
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
                return typeof(BLIovationSettings);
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
                // Links the generic DOCS_URL_START page, whereas the black label and failed login
                // cards each link a page of their own.
                return WebDocPages.DOCS_URL_START;
            }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                // Array overload of PermissionsInfo with one name; the permission text has a
                // "(Server Explorer)" suffix that the title lacks.
                return new PermissionsInfo(new String[] { "Iovation settings (Server Explorer)" });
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
                    new EditIovationSettingsAction()
                };
            }
        }


        public override Type DefaultActionType
        {
            get
            {
                // The same type as the only ActionTree entry, so the default and the listed action
                // resolve to the same action type.
                return typeof(EditIovationSettingsAction);
            }
        }
    }
}
