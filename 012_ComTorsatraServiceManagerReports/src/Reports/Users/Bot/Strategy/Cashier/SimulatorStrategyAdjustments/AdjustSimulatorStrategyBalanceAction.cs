/*
 * Defines the Server Explorer action for adjusting the balance of one selected simulator strategy.
 * Execute hands the strategy to AdjustSimulatorStrategyBalanceActionLogic. That logic builds the
 * adjustment view model around a SimulatorStrategyAdjustmentService for the strategy and its
 * server.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Ajustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.SummaryInfo.UniPokerSimulator;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Ajustments;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.Cashier.SimulatorStrategyAdjustments
{
  internal class AdjustSimulatorStrategyBalanceAction : SingleSelectionAction
  {
    public override string GetCaption()
    {
      return "Adjust simulator strategy's balance";
    }

    protected override string Permission => "Adjust simulator strategy balance (Server Explorer)";

    protected override void Execute(BLBase selectedObject)
    {
      // Throws InvalidCastException if the selected object is not a BLUniSimulatorStrategy.
      var blUniSimulatorStrategy = (BLUniSimulatorStrategy)selectedObject;
      // The server is taken from the selected strategy itself, not from the action.
      new AdjustSimulatorStrategyBalanceActionLogic(blUniSimulatorStrategy, blUniSimulatorStrategy.Server).Call();
    }
  }

  internal class AdjustSimulatorStrategyBalanceActionLogic : BaseAdjustmentActionLogic
  {
    private readonly BLUniSimulatorStrategy strategy;

    public AdjustSimulatorStrategyBalanceActionLogic(BLUniSimulatorStrategy strategy, IServer server) : base(server)
    {
      this.strategy = strategy;
    }

    protected override BaseAdjustmentViewModel CreateViewModel()
    {
      // Each call creates a new service and view model bound to the strategy given to this logic's
      // constructor.
      return new SimulatorStrategyAdjustmentViewModel(new SimulatorStrategyAdjustmentService(strategy, server));
    }
  }
}
