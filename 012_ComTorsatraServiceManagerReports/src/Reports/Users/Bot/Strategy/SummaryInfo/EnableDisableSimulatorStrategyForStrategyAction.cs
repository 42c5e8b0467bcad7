/*
 * Base for the Strategy Explorer enable/disable actions, with the same status rules and server
 * call as the Server Explorer base. CheckState gates the action on strategy type and current
 * status. Execute sends the status change asynchronously, with the enable flag chosen by the
 * subclass.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.SummaryInfo
{
    abstract class EnableDisableSimulatorStrategyForStrategyAction : SingleSelectionAction
    {
        private readonly bool enable;

        protected EnableDisableSimulatorStrategyForStrategyAction(bool enable)
        {
            this.enable = enable;
        }

        protected override bool CheckState(BLBase selectedObject)
        {
            BLConstants constants = SessionDataCache.Instance[selectedObject.Server].Constants;

            var strategy = (ISimulatorStrategy)selectedObject;

            // Goldjackpot-type strategies are excluded before any status check.
            if (constants.BotStrategyTypes.Goldjackpot.Equals(strategy.StrategyType.Selected))
            {
                return false;
            }

            // The current status is compared by equality against the server's status constants,
            // not by name.
            var currentStatus = (BLBaseGUID)strategy.Status.Selected;
            var statuses = constants.SimulatorStrategyStatus;

            // With enable, the action applies only to Inactive or Deactivating strategies. With
            // disable, it applies only to Active or Activating ones.
            if (enable)
            {
                return currentStatus.Equals(statuses.Inactive) || currentStatus.Equals(statuses.Deactivating);
            }
            else
            {
                return currentStatus.Equals(statuses.Active) || currentStatus.Equals(statuses.Activating);
            }
        }

        protected override void Execute(BLBase selectedObject)
        {
            // The server method is SET_BOT_STRATEGY_STATUS, with the arguments GUID then flag, in
            // that order.
            CasinoServiceMethodCall methodCallStatus = new CasinoServiceMethodCall(MethodIdCM.SET_BOT_STRATEGY_STATUS,
                new object[] { selectedObject.Guid, enable }, selectedObject.GetType(), selectedObject.Server);
            methodCallStatus.StartAsync();
        }
    }
}
