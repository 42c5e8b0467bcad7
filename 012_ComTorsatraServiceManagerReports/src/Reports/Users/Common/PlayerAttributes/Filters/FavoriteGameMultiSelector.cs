/*
 * Builds a grouped multi-select list of favorite games for a player-attribute filter. The
 * constructor gets games keyed by group caption from GroupedFavoriteGamesService and wraps each
 * game in a combo item holding a FavoriteGameItem. It then passes the dictionary to the base class
 * through Init. Copies made by the base class go through Create and CopyTo, which carry the
 * session data across.
 */
using Com.Torsatra.ServiceManager.BaseUI.ThreeState;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes.Filters
{
	internal class FavoriteGameMultiSelector : ThreeStateGroupedComboItemsMultiSelector<FavoriteGameItem, string>
	{
		private BLSessionData sessionData;

		private FavoriteGameMultiSelector()
		{

		}

		public FavoriteGameMultiSelector(SelectorParameters parameters)
		{
			var server = parameters.Server;

			sessionData = SessionDataCache.Instance[server];

			var action = new GroupedFavoriteGamesService(server)
				.GetGroupedGamesByCategoryWithTypePrefix()
				.ToDictionary(item => item.Key, item => GetItems(item.Value));

			Init(action);
		}

		private static IReadOnlyList<ComboDictionaryItem<FavoriteGameItem>> GetItems(
			IReadOnlyList<BLBaseGame> games)
		{
			return games
				.Select(CreateGameComboDictionaryItem)
				.ToList();
		}

		private static ComboDictionaryItem<FavoriteGameItem> CreateGameComboDictionaryItem(
			BLBaseGame game)
		{
			// Remote games are keyed by their own GUID and all others by caption and type, so two
			// local games with the same caption and type become equal items.
			var item = game.GameMetaType == GameMetaType.Remote
				? new FavoriteGameItem(game.Guid)
				: new FavoriteGameItem(game.Caption, game.GameType);

			return new ComboDictionaryItem<FavoriteGameItem>(item, game.Caption);
		}

		protected override ThreeStateGroupedComboItemsMultiSelector<FavoriteGameItem, string> Create()
		{
			return new FavoriteGameMultiSelector();
		}

		protected override void CopyTo(ThreeStateGroupedComboItemsMultiSelector<FavoriteGameItem, string> selector)
		{
			base.CopyTo(selector);
			((FavoriteGameMultiSelector)selector).sessionData = sessionData;
		}
	}
}
