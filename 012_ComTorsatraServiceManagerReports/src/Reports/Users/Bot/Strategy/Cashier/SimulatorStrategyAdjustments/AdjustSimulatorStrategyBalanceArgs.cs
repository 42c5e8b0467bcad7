/*
 * Holds the strategy id, amount and comment of one balance adjustment. CreateTransport turns them
 * into TSetBotStrategyBalanceAdjustmentArgs: the amount and id go through TLConverter, and the
 * comment is passed on as given.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.Cashier.SimulatorStrategyAdjustments
{
  internal class AdjustSimulatorStrategyBalanceArgs : ITransportable<TSetBotStrategyBalanceAdjustmentArgs>
  {
    private Money amount;
    private readonly string comment;
    private readonly BLBaseGUID strategyId;

    public AdjustSimulatorStrategyBalanceArgs(BLBaseGUID strategyId, Money amount, string comment)
    {
      this.amount = amount;
      this.comment = comment;
      this.strategyId = strategyId;
    }

    public TSetBotStrategyBalanceAdjustmentArgs CreateTransport()
    {
      return new TSetBotStrategyBalanceAdjustmentArgs
      {
        amount = TLConverter.PrepareMoney(amount),
        comment = comment,
        strategyId = TLConverter.PrepareGuid(strategyId),
      };
    }
  }
}
