/*
 * Describes the simulator strategies expenses report for Server Explorer accounting, pairing
 * BLSimulatorStrategiesExpense rows with BLSimulatorStrategiesExpenseFilter.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.Accounting.SimulatorStrategiesExpenses;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.CommManagers;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Accounting
{
    public class SimulatorStrategiesExpenseDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Simulator strategies expenses";

        /// <summary>
        /// The method id is referenced by its exact MethodIdCM name, which speaks of bot
        /// strategies. Only the Title and the type names carry the simulator wording.
        /// </summary>
        public override MethodId LoadingMethodId => MethodIdCM.GET_ACC_BOT_STRATEGIES_EXPENCES;

        public override Type TargetObjectType => typeof(BLSimulatorStrategiesExpense);

        public override Type FilterReportType => typeof(BLSimulatorStrategiesExpenseFilter);

        public override ReportsBase.Permissions.PermissionsInfo PermissionsInfo => new ReportsBase.Permissions.PermissionsInfo("Simulator strategies expenses (Server Explorer)");
    }
}
