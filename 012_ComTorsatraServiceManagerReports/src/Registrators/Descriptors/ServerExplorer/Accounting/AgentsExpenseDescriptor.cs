/*
 * Registers the agents expense report in the Server Explorer accounting group. It pairs the
 * loading method GET_ACC_AGENT_EXPENSE with BLAgentsExpense rows and the BLAgentsExpenseFilter
 * filter type.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Accounting.AgentsExpenses;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.CommManagers;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Accounting
{
    public class AgentsExpenseDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Agents expenses";

        public override MethodId LoadingMethodId => MethodIdCM.GET_ACC_AGENT_EXPENSE;

        public override Type TargetObjectType => typeof(BLAgentsExpense);

        public override Type FilterReportType => typeof(BLAgentsExpenseFilter);

        /// <summary>
        /// Expression-bodied, so every read builds a new PermissionsInfo. Its key string is the
        /// Title plus a "(Server Explorer)" suffix.
        /// </summary>
        public override ReportsBase.Permissions.PermissionsInfo PermissionsInfo => new ReportsBase.Permissions.PermissionsInfo("Agents expenses (Server Explorer)");
    }
}
