/*
 * Builds the game groups shown by the favorite game selector. Local games come from
 * FavoriteGameService, reduced to one per caption, then ordered and split into filter categories
 * by PokerGameCategoriesService. Remote games are grouped by remote system. Each group key is a
 * caption with a kind prefix such as "Poker/" or "Remote/", and local groups are added before
 * remote ones.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes.Filters
{
	internal class GroupedFavoriteGamesService
	{
		private readonly IServer server;
		private readonly BLSessionData sessionData;
		private readonly BLGamesConfig gamesConfig;

		public GroupedFavoriteGamesService(IServer server)
		{
			this.server = server;
			sessionData = SessionDataCache.Instance[server];
			gamesConfig = sessionData.GamesConfig;
		}

		public IReadOnlyDictionary<string, IReadOnlyList<BLBaseGame>>
			GetGroupedGamesByCategoryWithTypePrefix()
		{
			var result = GetGroupedGames()
				.ToDictionary(
					category => category.Key,
					category => (IReadOnlyList<BLBaseGame>)category.Value.ToList());

			// Dictionary.Add throws ArgumentException if a remote group caption is already a key
			// among the local groups.
			foreach (var remoteGame in GetGroupedRemoteGames())
				result.Add(remoteGame.Key, remoteGame.Value.ToList());

			return result;
		}

		/// <summary>
		/// Skips remote systems that have no games, and the SortedDictionary orders the remaining
		/// groups by caption. ToDictionary throws if two systems produce the same caption.
		/// </summary>
		private SortedDictionary<string, IEnumerable<BLBaseGame>> GetGroupedRemoteGames()
		{
			return new SortedDictionary<string, IEnumerable<BLBaseGame>>(
				gamesConfig.RemoteSystemGamesDictionary.Values
					.Where(item => item.Games.Values.Any())
					.ToDictionary(
						remoteSystem => CreateGroupCaption(remoteSystem.Name, GameMetaType.Remote),
						remoteSystem => remoteSystem.Games.Values.Cast<BLBaseGame>()));
		}

		private Dictionary<string, ICollection<BLBaseGame>> GetGroupedGames()
		{
			var constants = sessionData.Constants;
			var pokerGameCategoriesService = new PokerGameCategoriesService(gamesConfig,
				constants.GameFilterCategories,
				constants.ClubGameTypes);

			var favoriteGamesService = new FavoriteGameService(server);
			var games = favoriteGamesService.GetGamesGroupedByCaption();
			var orderedGames = pokerGameCategoriesService.OrderGames(games).ToList();

			var gamesCategories = pokerGameCategoriesService.GetGamesCategories(orderedGames);

			var groupedGames =
				gamesCategories.ToDictionary(pair => CreateGroupCaption(pair.Key), pair => pair.Value);

			return groupedGames;
		}

		/// <summary>
		/// Resolves the category by GUID and prefixes its name by its own meta type, so a casino
		/// category named Slots becomes "Casino/Slots".
		/// </summary>
		private string CreateGroupCaption(BLBaseGUID categoryGuid)
		{
			var category = gamesConfig.GameFilterCategories[categoryGuid];

			return CreateGroupCaption(category.Name, category.GameMetaType);
		}

		/// <summary>
		/// Poker, Chinese poker and rummy share the "Poker" prefix. Any other meta type gets an
		/// empty prefix, which leaves a leading slash such as "/Name".
		/// </summary>
		private static string CreateGroupCaption(string caption, GameMetaType gameMetaType)
		{
			string groupPrefixTitle;
			switch (gameMetaType)
			{
				case GameMetaType.Poker:
					groupPrefixTitle = "Poker";
					break;
				case GameMetaType.ChinesePoker:
					groupPrefixTitle = "Poker";
					break;
				case GameMetaType.Rummy:
					groupPrefixTitle = "Poker";
					break;
				case GameMetaType.Casino:
					groupPrefixTitle = "Casino";
					break;
				case GameMetaType.Remote:
					groupPrefixTitle = "Remote";
					break;
				default:
					groupPrefixTitle = string.Empty;
					break;
			}

			return groupPrefixTitle + "/" + caption;
		}
	}
}
