/*
 * Multi-selector of game categories for a server. Each category is either one of the four built-in
 * meta types present in the games config or a remote system that has games. The dictionary passed
 * to Init is keyed by the meta-type caption or by the remote system's GUID text, and every entry
 * starts out selected. Callers read the selection back as meta types through GetGameMetaTypeIds
 * and as remote game ids through GetRemoteGameIds; Clone copies the selector along with its
 * server.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Utils;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem
{
	internal class GameCategoriesSelector : BaseMultiSelector<string, GameCategoriesSelector.GameCategoryItem>
	{
		/// <summary>
		/// One entry in the list: its name is the text shown for it, and it carries either a meta
		/// type or a set of remote game ids, depending on which constructor built it.
		/// </summary>
		internal class GameCategoryItem
		{
			private readonly string name;

			public GameMetaType GameMetaTypeId
			{
				get;
			}

			public ICollection<BLBaseGUID> RemoteGameIds
			{
				get;
			}

			public GameCategoryItem(string name, GameMetaType gameMetaTypeId)
			{
				this.name = name;
				GameMetaTypeId = gameMetaTypeId;
			}

			public GameCategoryItem(string name, ICollection<BLBaseGUID> remoteGameIds)
			{
				this.name = name;
				RemoteGameIds = remoteGameIds;
			}

			public override string ToString()
			{
				return name;
			}
		}

		private readonly IServer server;

		public GameCategoriesSelector(IServer server)
		{
			this.server = server;
			// The order of this array is the order in which the built-in categories are added.
			GameMetaType[] gameMetaTypes = new GameMetaType[4]
			{
				GameMetaType.Poker,
				GameMetaType.ChinesePoker,
				GameMetaType.Casino,
				GameMetaType.Rummy
			};
			BLGamesConfig gamesConfig = SessionDataCache.Instance[server].GamesConfig;
			Dictionary<string, GameCategoryItem> dictionary = new Dictionary<string, GameCategoryItem>();
			foreach (GameMetaType gameMetaType in gameMetaTypes)
			{
				if (gamesConfig.ContainsGameGameMetaType(gameMetaType))
				{
					string caption = gamesConfig.GameMetaTypesDictionary[gameMetaType];
					GameCategoryItem item = new GameCategoryItem(caption, gameMetaType);
					// Keyed by caption, so two meta types with the same caption would make Add
					// throw.
					dictionary.Add(caption, item);
				}
			}
			foreach (KeyValuePair<BLBaseGUID, BLRemoteSystemGames> remoteSystemGames in gamesConfig.RemoteSystemGamesDictionary)
			{
				BLRemoteSystemGames remoteSystem = remoteSystemGames.Value;
				IDictionary<BLBaseGUID, BLRemoteGame> games = remoteSystem.Games;
				// Remote systems with no games get no entry.
				if (!CollectionUtils.IsEmpty(games))
				{
					GameCategoryItem remoteItem = new GameCategoryItem(remoteSystem.Name, games.Keys);
					// Remote entries are keyed by the system's GUID text but shown under the
					// system's name.
					dictionary.Add(remoteSystemGames.Key.ToString(), remoteItem);
				}
			}
			Init(dictionary);
			// Everything is selected by default after construction.
			SelectAll();
		}

		/// <summary>
		/// Used by Clone; the base copy constructor is handed the source selector, and the server
		/// is copied alongside it.
		/// </summary>
		private GameCategoriesSelector(GameCategoriesSelector selector)
			: base(selector)
		{
			server = selector.server;
		}

		public IReadOnlyList<GameMetaType> GetGameMetaTypeIds()
		{
			List<GameMetaType> gameMetaTypeIds = new List<GameMetaType>();
			foreach (string selectedId in base.SelectedIds)
			{
				GameMetaType gameMetaTypeId = base.Dictionary[selectedId].GameMetaTypeId;
				// Entries whose meta type is None add nothing here.
				if (gameMetaTypeId != GameMetaType.None)
				{
					gameMetaTypeIds.Add(gameMetaTypeId);
				}
			}
			return gameMetaTypeIds.AsReadOnly();
		}

		public IReadOnlyList<BLBaseGUID> GetRemoteGameIds()
		{
			List<BLBaseGUID> remoteGameIds = new List<BLBaseGUID>();
			foreach (string selectedId in base.SelectedIds)
			{
				GameCategoryItem gameCategoryItem = base.Dictionary[selectedId];
				// Entries without remote game ids add nothing; ids from several selected systems
				// are added in the order the selection is enumerated.
				if (!CollectionUtils.IsEmpty(gameCategoryItem.RemoteGameIds))
				{
					remoteGameIds.AddRange(gameCategoryItem.RemoteGameIds);
				}
			}
			return remoteGameIds.AsReadOnly();
		}

		public override object Clone()
		{
			return new GameCategoriesSelector(this);
		}
	}
}
