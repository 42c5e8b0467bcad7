/*
 * Starts the same adjustment flow as the Server Explorer action, but from Strategy Explorer under
 * its own permission name. It casts the selection to BLUniSimulatorStrategy, which throws if the
 * selection is anything else.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.SummaryInfo.UniPokerSimulator;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.Cashier.SimulatorStrategyAdjustments
{
  public class AdjustSimulatorStrategyBalanceForStrategyAction : SingleSelectionAction
  {
    public override string GetCaption()
    {
      return "Adjust simulator strategy's balance";
    }

    protected override string Permission => "Adjust simulator strategy balance (Strategy Explorer)";

    protected override void Execute(BLBase selectedObject)
    {
      var blUniSimulatorStrategy = (BLUniSimulatorStrategy)selectedObject;
      new AdjustSimulatorStrategyBalanceActionLogic(blUniSimulatorStrategy, blUniSimulatorStrategy.Server).Call();
    }
  }
}
