/*
 * Sends the game bonus exchange and delete requests to the server. Each method passes a method id,
 * the server and a single-element argument array to SimplifiedServiceCall.AsyncCallTask, and
 * returns the task so the caller decides whether to await the result.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.GameBonus.ExchangeGameBonus;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.GameBonus
{
    class GameBonusRepository : BaseRepository
    {
        public GameBonusRepository(IServer server) : base(server)
        {
        }

        public Task<AsyncCallEventArgs> ExchangeGameBonus(ExchangeGameBonusesArgs args)
        {
            // The args object is turned into its transport form here, at the time of the call.
            return SimplifiedServiceCall.AsyncCallTask(
                MethodIdCM.EXCHANGE_GAME_BONUSES, server, new object[] { args.CreateTransport() }, typeof(BLGameBonus));
        }

        public Task<AsyncCallEventArgs> DeleteGameBonus(List<BLBaseGUID> ids)
        {
            // The GUID list is converted into a transport array and sent as the single argument.
            return SimplifiedServiceCall.AsyncCallTask(
                MethodIdCM.DELETE_GAME_BONUSES, server, new object[] {TLConverter.PrepareGUIDArray(ids)}, typeof(BLGameBonus));
        }
    }
}
