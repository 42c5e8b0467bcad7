/*
 * Describes the comp points settings entry as a card, loaded by GET_COMP_POINTS_SETTINGS into
 * BLCompPointsSettings. Its filter is hidden and empty. Its only action,
 * EditCompPointsSettingsAction, is also the default action.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.Settings;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Comppoints
{
    public class CompPointsSettingsDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        #region Overriden implementation

        public override string Title => "Comp points settings";
        /// <summary>
        /// Overridden to true, as in the summary descriptor; the other descriptors shown keep the
        /// base value.
        /// </summary>
        public override bool IsShowAsCard => true;
        public override MethodId LoadingMethodId => MethodIdCM.GET_COMP_POINTS_SETTINGS;
        public override bool VisibleFilter => false;
        public override Type TargetObjectType => typeof(BLCompPointsSettings);
        public override Type FilterReportType => typeof(BLEmptyFilter);
        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Comp points settings");

        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                // Rebuilt on each read with one new EditCompPointsSettingsAction; further settings
                // actions would be added to this array.
                return new ITreeConfigActionItem[]
              {
                    new EditCompPointsSettingsAction(),
              };
            }
        }

        public override Type DefaultActionType => typeof(EditCompPointsSettingsAction);

        #endregion
    }
}
