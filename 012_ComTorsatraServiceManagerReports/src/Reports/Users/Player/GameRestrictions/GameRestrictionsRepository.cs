/*
 * Sends one restriction change to the server through the same update method the action logic uses,
 * and reduces the result to whether the call loaded.
 */
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.GameRestrictions
{
	internal class GameRestrictionsRepository : BaseRepository
	{
		public GameRestrictionsRepository(IServer server) : base(server) { }
		/// <summary>
		/// Builds the transport for the given limit and marks it for deletion before sending.
		/// </summary>
		public Task<bool> RemoveLimitsOnPokerSessionsRestriction(BLBaseGUID playerId, LimitsOnPokerSessionsRestrictionEditable limit)
		{
			TGameRestrictionChange tLimit = limit.CreateTransport();
			// Removal goes through the ordinary update call, with this flag set on the transport.
			tLimit.delete = true;
			return UpdateGameRestrictions(playerId, tLimit);
		}
		private async Task<bool> UpdateGameRestrictions(BLBaseGUID playerId, TGameRestrictionChange tLimit)
		{
			// The single change is wrapped in an array, the same shape Save builds for this
			// method; any objects returned are ignored, and only IsLoaded is passed back.
			return (await SimplifiedServiceCall.AsyncCallTask(
				methodId: MethodIdCM.UPDATE_GAME_RESTRICTIONS,
				server: server,
				returnType: typeof(BaseGameRestrictionEditableTransportConverter),
				parameters: new object[] { playerId, new[] { tLimit } })).IsLoaded;
		}
	}
}
