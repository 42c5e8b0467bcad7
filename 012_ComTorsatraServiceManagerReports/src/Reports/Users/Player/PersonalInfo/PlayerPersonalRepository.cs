/*
 * Wraps three asynchronous server calls for a player's personal data: loading it by ID, saving an
 * edited copy, and clearing the secret question. Load and save report their outcome through the
 * response's loaded flag rather than by throwing.
 */
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PersonalInfo.Transport;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PersonalInfo
{
  internal class PlayerPersonalRepository : BaseRepository
  {
    public PlayerPersonalRepository(IServer server) : base(server)
    {
    }

    public async Task<CallResult<PlayerPersonal>> Get(BLBaseGUID id)
    {
      var response = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_PLAYERS_PERSONAL, server,
        new object[] {id.PrepareGUIDArray()},
        new[] {typeof(PlayerPersonalTransportConverter)});
      // Single requires exactly one converted object, so a loaded response with zero or several
      // results throws instead of returning Empty.
      return response.IsLoaded
        ? new CallResult<PlayerPersonal>(response.Objects.Cast<PlayerPersonalTransportConverter>().Single().Value)
        : CallResult<PlayerPersonal>.Empty;
    }

    public async Task<bool> Set(PlayerPersonal player)
    {
      var response = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.SET_PLAYERS_PERSONAL, server,
        new object[] { PlayerPersonalTransportConverter.ConvertToTransport(player, server) },
        typeof(PlayerPersonalReport));
      return response.IsLoaded;
    }
    
    public Task ClearSecretQuestion(BLBaseGUID playerId)
    {
      // The task is returned directly, so the caller awaits the server call and sees its outcome.
      return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.CLEAR_SECRET_QUESTION, server, new object[] { playerId });
    }
    
  }
}
