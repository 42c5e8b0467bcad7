/*
 * Reads and writes remote game settings through the server. Both getters share GetRemoteGame,
 * which calls GET_REMOTE_GAME with a table GUID and a RemoteGameSettingsTransportConverter; the
 * external getter then downcasts the same result. Each setter comes as a pair: one overload takes
 * a GUID and a flag, builds the transport object itself and returns the raw call args, while the
 * other converts a settings object and reduces the outcome to IsLoaded. Both overloads end in one
 * private sender per method id. Deletion and the filter lookup make their own calls, the lookup
 * through the dictionary service.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.CommManagers.DictionaryService;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games
{
	public class RemoteGamesRepository : BaseRepository
	{
		public RemoteGamesRepository(IServer server) : base(server)
		{
		}

		public async Task<CallResult<ExternalRemoteGameSettings>> GetExternalRemoteGameSettings(BLBaseGUID gameTableId)
		{
			AsyncCallEventArgs result = await GetRemoteGame(gameTableId);

			if (!result.IsLoaded)
				return CallResult<ExternalRemoteGameSettings>.Empty;

			// Single throws unless the loaded reply holds exactly one converter.
			RemoteGameSettingsTransportConverter converter = result.Objects.Cast<RemoteGameSettingsTransportConverter>().Single();

			// The as cast does not throw; if the settings are not ExternalRemoteGameSettings, the
			// CallResult holds null.
			return new CallResult<ExternalRemoteGameSettings>(converter.RemoteGameSettings as ExternalRemoteGameSettings);
		}

		public async Task<CallResult<RemoteGameSettings>> GetRemoteGameSettings(BLBaseGUID gameTableId)
		{
			AsyncCallEventArgs result = await GetRemoteGame(gameTableId);

			if (!result.IsLoaded)
				return CallResult<RemoteGameSettings>.Empty;

			RemoteGameSettingsTransportConverter converter = result.Objects.Cast<RemoteGameSettingsTransportConverter>().Single();

			return new CallResult<RemoteGameSettings>(converter.RemoteGameSettings);
		}

		private Task<AsyncCallEventArgs> GetRemoteGame(BLBaseGUID gameTableId) =>
			SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_REMOTE_GAME, server, new object[] { gameTableId },
				typeof(RemoteGameSettingsTransportConverter));

		public Task<AsyncCallEventArgs> SetRemoteGameSettings(BLBaseGUID guid, bool enabled)
		{
			TSetRemoteGame tSetRemoteGame = new TSetRemoteGame
			{
				guid = TLConverter.PrepareGuid(guid),
				active = enabled
			};

			// Overload resolution picks the private TSetRemoteGame sender, so this returns the
			// call args unchanged and the caller must check IsLoaded.
			return SetRemoteGameSettings(tSetRemoteGame);
		}

		public async Task<bool> SetRemoteGameSettings(RemoteGameSettings settings)
		{
			AsyncCallEventArgs result = await SetRemoteGameSettings(settings.ConvertToTransport());
			return result.IsLoaded;
		}

		private async Task<AsyncCallEventArgs> SetRemoteGameSettings(TSetRemoteGame settings) =>
			await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.SET_REMOTE_GAME, server, new object[] { settings });

		public Task<AsyncCallEventArgs> SetExternalRemoteGameSettings(BLBaseGUID guid, bool enabled)
		{
			var externalGameSettings = new TSetExternalRemoteGame
			{
				guid = TLConverter.PrepareGuid(guid),
				active = enabled
			};

			// As with the remote setter above, this resolves to the private transport overload and
			// returns the raw call args.
			return SetExternalRemoteGameSettings(externalGameSettings);
		}

		public async Task<bool> SetExternalRemoteGameSettings(ExternalRemoteGameSettings settings)
		{
			AsyncCallEventArgs result = await SetExternalRemoteGameSettings(settings.ConvertToTransport());
			return result.IsLoaded;
		}

		private Task<AsyncCallEventArgs> SetExternalRemoteGameSettings(TSetExternalRemoteGame settings) =>
			SimplifiedServiceCall.AsyncCallTask(MethodIdCM.SET_EXTERNAL_REMOTE_GAME, server, new object[] { settings });

		/// <summary>
		/// The returned task carries no result, so the caller cannot tell from it whether the
		/// delete was loaded.
		/// </summary>
		public Task DeleteExternalGame(BLBaseGUID id) =>
			SimplifiedServiceCall.AsyncCallTask(MethodIdCM.DELETE_EXTERNAL_REMOTE_GAME, server, new object[] { id });

		public async Task<ListCallResult<BLRemoteSystemGames>> GetExternalRemoteGamesForFilter()
		{
			// The typed dictionary-service call already yields converters, so no Cast is needed;
			// Single still requires exactly one in the reply.
			var result = await DictionarySimplifiedServiceCall.AsyncCallTask<RemoteGameSettingsTransportConverter>(
				DictionaryServiceMethodIdCM.GET_EXTERNAL_REMOTE_GAMES_FOR_FILTER, server);
			return result.IsLoaded
				? new ListCallResult<BLRemoteSystemGames>(result.Objects.Single().RemoteSystemGames)
				: ListCallResult<BLRemoteSystemGames>.EmptyList;
		}
	}
}
