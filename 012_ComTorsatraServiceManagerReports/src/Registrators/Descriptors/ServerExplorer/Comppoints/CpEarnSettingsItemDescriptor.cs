/*
 * Describes the comp points earn settings list: LIST_COMP_POINTS_EARN_SETTINGS loads
 * BLCpEarnSettingsItem rows with a hidden BLEmptyFilter. The single action,
 * EditEarnStructureAction, comes from the EditPointStructure namespace, while the row type comes
 * from EarnSettings. That action is also the default action.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.EarnSettings;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.EditPointStructure;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Comppoints
{
    public class CpEarnSettingsItemDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        #region Overriden implementation

        public override string Title => "Earn settings";
        public override MethodId LoadingMethodId => MethodIdCM.LIST_COMP_POINTS_EARN_SETTINGS;
        public override bool VisibleFilter => false;
        public override Type TargetObjectType => typeof(BLCpEarnSettingsItem);
        public override Type FilterReportType => typeof(BLEmptyFilter);
        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Comp points earn settings");

        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                // Each read builds a new array and a new action instance. The default action type
                // below names the same class, so renaming or removing it touches both places.
                return new ITreeConfigActionItem[]
                {
                    new EditEarnStructureAction(),
                };
            }
        }

        public override Type DefaultActionType => typeof(EditEarnStructureAction);

        #endregion
    }
}
