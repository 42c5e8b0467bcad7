/*
 * Maps each of three option keys to the GUID that the constants configure for it. Get treats its
 * key argument as a flag set and returns the GUIDs of every key that shares a bit with it.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem
{
	internal class GamesConfigOptions
	{
		private readonly IDictionary<GamesConfigOptionsKeys, BLBaseGUID> gamesConfigOptionsDictionary;

		public GamesConfigOptions(BLConstants constants)
		{
			BLGamesConfigOptions gamesConfigOptions = constants.GamesConfigOptions;
			gamesConfigOptionsDictionary = new Dictionary<GamesConfigOptionsKeys, BLBaseGUID>
			{
				{
					GamesConfigOptionsKeys.RoomLobby,
					gamesConfigOptions.RoomLobby
				},
				{
					GamesConfigOptionsKeys.MachineLobby,
					gamesConfigOptions.MachineLobby
				},
				{
					GamesConfigOptionsKeys.GoldJackpot,
					gamesConfigOptions.GoldJackpot
				}
			};
		}

		public ICollection<BLBaseGUID> Get(GamesConfigOptionsKeys key)
		{
			// Bitwise match, so a key combining RoomLobby and GoldJackpot returns both GUIDs, and
			// a key with no bits set returns an empty list.
			return (from option in gamesConfigOptionsDictionary
				where (key & option.Key) != 0
				select option.Value).ToList();
		}
	}
}
