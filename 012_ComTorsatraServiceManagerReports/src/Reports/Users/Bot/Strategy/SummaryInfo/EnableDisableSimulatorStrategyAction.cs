/*
 * Single-selection action that switches a simulator strategy on or off, with the direction fixed
 * by the subclass through the enable flag. CheckState decides whether the action is offered for
 * the selected object, using server constants from SessionDataCache. Execute then sends the status
 * change to the server as an asynchronous call.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.SummaryInfo
{
    abstract class EnableDisableSimulatorStrategyAction : SingleSelectionAction
    {
        private readonly bool enable;

        protected EnableDisableSimulatorStrategyAction(bool enable)
        {
            this.enable = enable;
        }

        protected override bool CheckState(BLBase selectedObject)
        {
            BLConstants constants = SessionDataCache.Instance[selectedObject.Server].Constants;

            // The selected object must implement ISimulatorStrategy; any other type makes this
            // cast throw.
            var strategy = (ISimulatorStrategy) selectedObject;

            // Goldjackpot strategies are never offered this action, whatever their status.
            if (constants.BotStrategyTypes.Goldjackpot.Equals(strategy.StrategyType.Selected))
            {
                return false;
            }

            var currentStatus = (BLBaseGUID) strategy.Status.Selected;
            var statuses = constants.SimulatorStrategyStatus;

            // Enabling is offered from Inactive or Deactivating, and disabling from Active or
            // Activating, so the action never repeats the current direction.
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
            // Sends the strategy GUID and the target flag. The call is started without waiting for
            // its result here.
            CasinoServiceMethodCall methodCallStatus = new CasinoServiceMethodCall(MethodIdCM.SET_BOT_STRATEGY_STATUS,
                new object[] {selectedObject.Guid, enable}, selectedObject.GetType(), selectedObject.Server);
            methodCallStatus.StartAsync();
        }
    }
}
