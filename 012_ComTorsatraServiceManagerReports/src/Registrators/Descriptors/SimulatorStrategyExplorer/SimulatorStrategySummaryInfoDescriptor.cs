/*
 * Describes the root report of the Simulator Strategy Explorer: GET_BOT_STRATEGY_SUMMARY loads
 * BLUniSimulatorStrategy data filtered by BLGUIDListFilter. The filter is kept out of view, and
 * editing the strategy is the default action.
 */
using System;

using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.SummaryInfo.UniPokerSimulator;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

using Permissions = Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.SimulatorStrategyExplorer
{
    public class SimulatorStrategySummaryInfoDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override MethodId LoadingMethodId
        {
            get => MethodIdCM.GET_BOT_STRATEGY_SUMMARY;
        }

        public override string Title { get => ""; }

        public override System.Type TargetObjectType
        {
            get => typeof(BLUniSimulatorStrategy);
        }

        public override System.Type FilterReportType
        {
            get => typeof(BLGUIDListFilter);
        }

        /// <summary>
        /// Returns false, unlike EmailTemplatesDescriptor, which returns true.
        /// </summary>
        public override bool VisibleFilter
        {
            get => false;
        }

        public override Permissions.PermissionsInfo PermissionsInfo
        {
            get => new Permissions.PermissionsInfo("Simulator strategy info (Strategy Explorer)");
        }

        /// <summary>
        /// The same edit action appears in the explorer's ActionTree; this descriptor defines no
        /// ActionTree of its own.
        /// </summary>
        public override Type DefaultActionType
        {
            get => typeof(EditSimulatorStrategyForStategyAction);
        }
    }
}
