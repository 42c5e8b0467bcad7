/*
 * Describes the player comp points balance report: BLAccCompPointsBalance rows loaded through
 * GET_ACC_PLAYERS_COMP_POINTS_BALANCE and filtered by BLCompPointsWalletFilter. It overrides only
 * the title, loading method, row type, filter type and permission. Actions, default action and
 * report tree are left to ReportDescriptor.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.Balance;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Comppoints
{
    /// <summary>
    /// Public, and not listed in ClansFolder. It sits in the Comppoints namespace.
    /// </summary>
    public class AccCompPointsBalanceDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        // ------------------------------------------------------------------------------------------------
        #region ITreeConfigReportItem members
        // ------------------------------------------------------------------------------------------------

        public override string Title
        {
            get
            {
                return "Player comp points balance";
            }
        }

        public override MethodId LoadingMethodId
        {
            get
            {
                return MethodIdCM.GET_ACC_PLAYERS_COMP_POINTS_BALANCE;
            }
        }

        public override Type TargetObjectType
        {
            get
            {
                return typeof(BLAccCompPointsBalance);
            }
        }

        /// <summary>
        /// The filter type comes from the imported Reports.Common.Filters namespace.
        /// </summary>
        public override Type FilterReportType
        {
            get
            {
                return typeof(BLCompPointsWalletFilter);
            }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                // A new PermissionsInfo is built on each read, named with the Server Explorer
                // suffix.
                return new PermissionsInfo("Comp points balance (Server Explorer)");
            }
        }
    }

    #endregion ITreeConfigReportItem members
}
