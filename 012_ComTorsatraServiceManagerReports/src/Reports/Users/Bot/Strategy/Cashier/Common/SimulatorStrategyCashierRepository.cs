/*
 * Sends server calls for simulator strategy cashier operations through the `server` inherited from
 * BaseRepository. The one call returns a task that completes with the AsyncCallEventArgs of the
 * balance adjustment request.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.Cashier.SimulatorStrategyAdjustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.SummaryInfo.UniPokerSimulator;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.Cashier.Common
{
  internal class SimulatorStrategyCashierRepository : BaseRepository
  {
    public SimulatorStrategyCashierRepository(IServer server) : base(server) { }

    public Task<AsyncCallEventArgs> SetBotStrategyBalanceAdjustment(AdjustSimulatorStrategyBalanceArgs args)
    {
      // The args are sent as their transport form. The list passes BLSimulatorStrategyAdjustments
      // and BLUniSimulatorStrategy as the expected result types of this call.
      return SimplifiedServiceCall.AsyncCallTask(
        MethodIdCM.SET_BOT_STRATEGY_BALANCE_ADJUSTMENT, 
        server, 
        new object[] { args.CreateTransport() }, 
        new List<System.Type> { typeof(BLSimulatorStrategyAdjustments), typeof(BLUniSimulatorStrategy) });
    }
  }
}
