/*
 * Describes the simulator strategies list: GET_BOT_STRATEGIES_LIST loads BLUniSimulatorStrategy
 * rows filtered by BLSimulatorStrategyFilter. EditSimulatorStrategyAction is both the default
 * action and the first action listed.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.SummaryInfo.UniPokerSimulator;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.Cashier.SimulatorStrategyAdjustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.SummaryInfo;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.GameActivitySimulator
{
    public class SimulatorStrategyDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        #region Overridden implementation

        public override string Title => "Simulator strategies list";
        public override MethodId LoadingMethodId => MethodIdCM.GET_BOT_STRATEGIES_LIST;
        public override Type TargetObjectType => typeof(BLUniSimulatorStrategy);
        public override Type FilterReportType => typeof(BLSimulatorStrategyFilter);
        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Simulator strategies list");
        public override Type DefaultActionType => typeof(EditSimulatorStrategyAction);

        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                // Five entries in fixed order: edit and balance adjustment, then an
                // ActionSeparator, then enable and disable. The separator is an entry of its own,
                // so an inserted action falls on one side or the other by its position alone. The
                // array and its entries are recreated on each read.
                return new ITreeConfigActionItem[]
                {
                    new EditSimulatorStrategyAction(),
                    new AdjustSimulatorStrategyBalanceAction(),
                    new ActionSeparator(),
                    new EnableSimulatorStrategyAction(),
                    new DisableSimulatorStrategyAction(),
                };
            }
        }

        #endregion
    }
}
