/*
 * Supplies the settings for the game bank adjustments report: LIST_GAME_BANK_ADJUSTMENTS loads
 * BLGameBankAdjustments rows, filtered by BLGameBankAdjustmentsFilter. No actions are overridden,
 * so base class values apply.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.GameBankAdjustments;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier
{
    public class GameBankAdjustmentsDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Game bank adjustments";

        public override MethodId LoadingMethodId => MethodIdCM.LIST_GAME_BANK_ADJUSTMENTS;

        public override Type TargetObjectType => typeof(BLGameBankAdjustments);

        public override Type FilterReportType => typeof(BLGameBankAdjustmentsFilter);

        /// <summary>
        /// A literal in a one-element array with the "(Server Explorer)" suffix, so it does not
        /// follow Title.
        /// </summary>
        public override PermissionsInfo PermissionsInfo => new PermissionsInfo(new[] { "Game bank adjustments (Server Explorer)" });
    }
}
