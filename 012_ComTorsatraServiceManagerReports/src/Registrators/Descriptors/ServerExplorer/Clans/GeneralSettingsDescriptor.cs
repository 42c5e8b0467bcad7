/*
 * Describes the general clan settings entry, shown as a card with its filter hidden and
 * LayoutReportGridContext as its context type. It loads GeneralClansSettingsReport through
 * GET_GENERAL_CLANS_SETTINGS with BLEmptyFilter. It offers one action,
 * EditGeneralClansSettingsAction, which is also the default. Of the descriptors here, it is the
 * only one that sets FullReloadByChangedObjects to true.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Settings;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Clans
{
    /// <summary>
    /// Public, unlike the other clan descriptors, which are internal.
    /// </summary>
    public class GeneralSettingsDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        // ------------------------------------------------------------------------------------------------
        #region ITreeConfigReportItem members
        // ------------------------------------------------------------------------------------------------

        public override string Title
        {
            get { return "General settings"; }
        }

        public override bool VisibleFilter
        {
            get { return false; }
        }

        /// <summary>
        /// Set together with LayoutReportGridContext, as SlotTimeoutsSettingsDescriptor also does.
        /// </summary>
        public override bool IsShowAsCard
        {
            get { return true; }
        }

        /// <summary>
        /// True here. Every other descriptor shown leaves this at the ReportDescriptor value.
        /// </summary>
        public override bool FullReloadByChangedObjects
        {
            get { return true; }
        }

        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_GENERAL_CLANS_SETTINGS; }
        }

        public override Type TargetObjectType
        {
            get { return typeof(GeneralClansSettingsReport); }
        }

        public override Type FilterReportType
        {
            get { return typeof(BLEmptyFilter); }
        }

        /// <summary>
        /// The permission name has no Server Explorer suffix, like the one in ClansListDescriptor.
        /// </summary>
        public override PermissionsInfo PermissionsInfo
        {
            get { return new PermissionsInfo("Clans general settings"); }
        }

        public override Type ReportContexType
        {
            get { return typeof(LayoutReportGridContext); }
        }

        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                // A new List on each read. Its one entry matches DefaultActionType.
                return new List<ITreeConfigActionItem>()
                {
                    new EditGeneralClansSettingsAction()
                };
            }
        }

        public override Type DefaultActionType
        {
            get { return typeof(EditGeneralClansSettingsAction); }
        }
        #endregion ITreeConfigReportItem members
    }
}
