/*
 * Describes the summary report listed first in the Simulator Strategy Explorer's report tree.
 * GET_BOT_STRATEGY_BALANCE loads BLSimulatorStrategyBalance data, and BLRepPeriodWithTimeFilter is
 * the filter type. No action tree or default action is overridden, so whatever ReportDescriptor
 * supplies for those applies.
 */
using System;

using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.Accounting.Summary;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

using Permissions = Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.SimulatorStrategyExplorer
{
    public class SimulatorStrategyBalanceDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override MethodId LoadingMethodId
        {
            get => MethodIdCM.GET_BOT_STRATEGY_BALANCE;
        }

        public override string Title { get => "Summary"; }

        public override System.Type TargetObjectType
        {
            get => typeof(BLSimulatorStrategyBalance);
        }

        public override System.Type FilterReportType
        {
            get => typeof(BLRepPeriodWithTimeFilter);
        }

        public override Permissions.PermissionsInfo PermissionsInfo
        {
            get => new Permissions.PermissionsInfo("Simulator strategy summary (Strategy Explorer)");
        }
    }
}
