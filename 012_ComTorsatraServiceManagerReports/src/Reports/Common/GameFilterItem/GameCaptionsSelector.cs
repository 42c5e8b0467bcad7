/*
 * Groups game names by their configured caption and answers which names match a set of captions
 * and wallets. The constructor looks up each given name in the server's cached games config, files
 * it under its caption, and records each distinct wallet with its currency code. GetGameNames then
 * expands captions back to names and filters by wallet, reading wallets from the same games
 * config. Every name passed in must exist in that config, or the constructor's lookup fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem
{
	internal class GameCaptionsSelector
	{
		private readonly IDictionary<string, ICollection<string>> gameCaptionsDictionary;

		private readonly IDictionary<BLBaseGUID, string> walletsDictionary;

		private readonly BLGamesConfig gamesConfig;

		public GameCaptionsSelector(IReadOnlyList<string> allGameNames, IServer server)
		{
			BLSessionData sessionData = SessionDataCache.Instance[server];
			gamesConfig = sessionData.GamesConfig;
			// Sorted by caption, so GameCaptionsList comes out in key order.
			gameCaptionsDictionary = new SortedDictionary<string, ICollection<string>>();
			walletsDictionary = new Dictionary<BLBaseGUID, string>();
			foreach (string gameName in allGameNames)
			{
				ICollection<string> gameNames;
				BLBaseGame bLBaseGame = gamesConfig.GamesDictionary[gameName];
				string caption = bLBaseGame.Caption;
				// Several games can share one caption; they end up in the same list, e.g. two
				// names with caption "X" give "X" -> [a, b].
				if (gameCaptionsDictionary.ContainsKey(caption))
				{
					gameNames = gameCaptionsDictionary[caption];
				}
				else
				{
					gameNames = new List<string>();
					gameCaptionsDictionary.Add(caption, gameNames);
				}
				gameNames.Add(bLBaseGame.Name);
				BLBaseGUID wallet = bLBaseGame.Wallet;
				// Currency is looked up once per distinct wallet, however many games use it.
				if (!walletsDictionary.ContainsKey(wallet))
				{
					walletsDictionary.Add(wallet, sessionData.GetWalletCurrencyCode(wallet));
				}
			}
		}

		/// <summary>
		/// Builds a new list on every read.
		/// </summary>
		public IReadOnlyList<string> GameCaptionsList => gameCaptionsDictionary.Keys.ToList();

		/// <summary>
		/// A null or empty wallet list means no wallet filter, and an empty caption list means all
		/// captions. With walletIds null and no captions, every known name is returned.
		/// </summary>
		public IReadOnlyList<string> GetGameNames(IReadOnlyList<BLBaseGUID> walletIds, IReadOnlyList<string> gameCaptions)
		{
			if (gameCaptions == null)
			{
				throw new ArgumentNullException("gameCaptions");
			}
			bool noWallets = walletIds == null || !walletIds.Any();
			bool noCaptions = !gameCaptions.Any();
			if (noWallets && noCaptions)
			{
				return (from games in gameCaptionsDictionary.Values
					from game in games
					select game).ToList();
			}
			if (noWallets)
			{
				// Each caption must be a key from GameCaptionsList; an unknown caption makes the
				// indexer throw.
				return (from caption in gameCaptions
					from name in gameCaptionsDictionary[caption]
					select name).ToList();
			}
			if (noCaptions)
			{
				return (from name in gameCaptionsDictionary.Values.SelectMany((ICollection<string> gameNames) => gameNames)
					where walletIds.Contains(gamesConfig.GamesDictionary[name].Wallet)
					select name).ToList();
			}
			// Both filters apply: names are taken from the chosen captions, then kept only if
			// their game's wallet is one of walletIds.
			return (from name in gameCaptions.SelectMany((string gameCaption) => gameCaptionsDictionary[gameCaption])
				where walletIds.Contains(gamesConfig.GamesDictionary[name].Wallet)
				select name).ToList();
		}
	}
}
