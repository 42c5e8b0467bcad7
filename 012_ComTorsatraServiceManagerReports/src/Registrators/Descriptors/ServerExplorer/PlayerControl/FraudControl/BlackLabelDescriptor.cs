/*
 * Describes the black label settings report, shown as a card. Its filter is hidden and typed as
 * BLEmptyFilter, its report context is LayoutReportGridContext, and its rows are
 * BLBlackLableSettings objects loaded by GET_BLACK_LABEL_STATE. The same set of overrides (card
 * view, full reload, hidden empty filter and layout grid context) appears in
 * FailedLoginActionDescriptor and IovationSettingsDescriptor. The only actions are enable and
 * disable.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BlackLabel;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PlayerControl.FraudControl
{
    public class BlackLabelDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        
        public override String Title
        {
            get
            {
                return "Black label";
            }
        }

        /// <summary>
        /// True here and in the other settings descriptors of this folder; list descriptors such as
        /// BanListDescriptor do not override it.
        /// </summary>
        public override Boolean IsShowAsCard
        {
            get { return true; }
        }

        /// <summary>
        /// Returns true, matching FailedLoginActionDescriptor and IovationSettingsDescriptor; the
        /// list reports in this folder leave it at the base value.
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
                return MethodIdCM.GET_BLACK_LABEL_STATE;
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
                return typeof(BLBlackLableSettings);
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
                return WebDocPages.DOCS_URL_BLACK_LIST;
            }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                return new PermissionsInfo("Black label settings");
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
                // Two actions, enable and disable, with no separator between them and no
                // DefaultActionType override.
                return new ITreeConfigActionItem[]
                {
                    new EnableBlackLabelAction(),
                    new DisableBlackLabelAction()
                };
            }
        }
    }
}
