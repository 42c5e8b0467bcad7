/*
 * Serves balance adjustments for one simulator strategy. The base gets the strategy's Guid, name,
 * face and current balance. GetSaveTask combines the inherited entityId with the entered amount
 * and comment into AdjustSimulatorStrategyBalanceArgs, and sends them through
 * SimulatorStrategyCashierRepository.
 */
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Ajustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.Cashier.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.SummaryInfo.UniPokerSimulator;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.Cashier.SimulatorStrategyAdjustments
{
  class SimulatorStrategyAdjustmentService : BaseEntityAdjustmentService
  {
    private readonly SimulatorStrategyCashierRepository simulatorStrategyCashierRepository;

    public SimulatorStrategyAdjustmentService(BLUniSimulatorStrategy strategy, IServer server)
      : base(strategy.Guid, strategy.StrategyName, strategy.Face, strategy.Balance, server)
    {
      simulatorStrategyCashierRepository = new SimulatorStrategyCashierRepository(server);
      // Uses the signed currency mask, so the entered amount can be negative.
      // SimulatorStrategyAdjustmentViewModel then rejects negatives larger than the balance.
      this.currencyMask = LocalValidityMasks.CurrencySigned;
    }

    protected override Task<AsyncCallEventArgs> GetSaveTask(Money amount, string comment)
    {
      // entityId is inherited from the base class.
      var simulatorStrategyArgs = new AdjustSimulatorStrategyBalanceArgs(entityId, amount, comment);
      return simulatorStrategyCashierRepository.SetBotStrategyBalanceAdjustment(simulatorStrategyArgs);
    }
  }
}
