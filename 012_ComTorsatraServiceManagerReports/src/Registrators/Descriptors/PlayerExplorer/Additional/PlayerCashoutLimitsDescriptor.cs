/*
 * Describes the personal cashout limits report. PlayerCashoutLimitsReport rows come from
 * GET_PERSONAL_CASHOUT_LIMITS through a hidden IGUIDArray filter and are fully reloaded when
 * objects change. Two actions are offered, one that edits personal limits and one that resets
 * them. The edit action is the default.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CashoutLimits;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.Additional
{
    public class PlayerCashoutLimitsDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override String Title
        {
            get { return "Cashout limits settings"; }
        }
        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_PERSONAL_CASHOUT_LIMITS; }
        }
        public override Type TargetObjectType
        {
            get { return typeof(PlayerCashoutLimitsReport); }
        }
        public override Type FilterReportType
        {
            // IGUIDArray is the filter type shared by the hidden-filter descriptors in this
            // explorer. VisibleFilter below returns false to match.
            get { return typeof(IGUIDArray); }
        }
        public override Boolean FullReloadByChangedObjects
        {
            get { return true; }
        }
        public override Boolean VisibleFilter
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// Uses the single-string PermissionsInfo constructor, as CountersDescriptor does. The
        /// other descriptors pass a one-element string array.
        /// </summary>
        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                return new PermissionsInfo("Cashout limits settings (Player Explorer)");
            }
        }
        /// <summary>
        /// The array order is edit first, then reset. A new array and new action objects are made
        /// on every read.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                return new ITreeConfigActionItem[] { new PlayerEditCashoutLimitsAction(), new ResetPersonalCashoutLimitsAction() };
            }
        }
        /// <summary>
        /// The default is the first entry of ActionTree, so the edit action serves both as the
        /// default and as a listed action.
        /// </summary>
        public override Type DefaultActionType
        {
            get { return typeof(PlayerEditCashoutLimitsAction); }
        }
    }
}
