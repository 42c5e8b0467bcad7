/*
 * Lists remote games for a report filter, grouped by remote system name, and turns the user's
 * choice into game ids. Init reads every remote system from GamesConfig, and each system becomes
 * one group in gameCategoriesDictionary. Games in a group that share a caption become a single
 * item that carries all their GUIDs. The public constructor then selects every item. GetGameIds
 * combines that selection with wallet ids. The IGroupedMultiSelector members let the GUI read the
 * groups and read or replace the selection as plain objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.GroupedCheckedListBoxControl;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem
{
	class RemoteGamesFilter : BaseGameFilter<BLBaseGUID>, IGroupedMultiSelector
	{
		#region Construct and Init

		/// <summary>
		/// Used only by Create, so instances made this way skip Init and start with no groups and
		/// no selection.
		/// </summary>
		private RemoteGamesFilter()
		{
		}

		public RemoteGamesFilter(SelectorParameters parameters)
			: base(parameters.Server)
		{
			Init();
			// Starts with everything selected, so a new filter covers every remote game until the
			// user narrows it.
			foreach (ICollection<GameItem<BLBaseGUID>> collection in this.gameCategoriesDictionary.Values)
			{
				this.selectedGameItems.AddRange(collection);
			}
		}

		protected override BaseGameFilter<BLBaseGUID> Create()
		{
			return new RemoteGamesFilter();
		}

		private void Init()
		{
			// The SortedDictionary orders the groups by system name. Two systems with the same
			// name make Add throw an ArgumentException.
			SortedDictionary<string, ICollection<BLRemoteGame>> remoteSystems = new SortedDictionary<string, ICollection<BLRemoteGame>>();
			foreach (var remoteSystem in GamesConfig.RemoteSystemGamesDictionary.Values)
			{
				remoteSystems.Add(remoteSystem.Name, remoteSystem.Games.Values);
			}

			foreach (var pair in remoteSystems)
			{
				AddRemoteSystem(pair.Key, pair.Value);
			}
		}

		private void AddRemoteSystem(string remoteSystemName, ICollection<BLRemoteGame> games)
		{
			// A system with a null or empty game list gets no group at all, so it never shows up
			// in the selector.
			if ((games == null) || !games.Any())
			{
				return;
			}

			Dictionary<string, GameItem<BLBaseGUID>> dictionary = new Dictionary<string, GameItem<BLBaseGUID>>();
			foreach (var game in games)
			{
				string gameCaption = game.Caption;
				ICollection<BLBaseGUID> gameIds;
				// Example: two games both captioned "Poker" with GUIDs A and B give one item whose
				// key list is [A, B]. Selecting that one item selects both GUIDs.
				if (dictionary.ContainsKey(gameCaption))
				{
					gameIds = dictionary[gameCaption].Key;
				}
				else
				{
					gameIds = new List<BLBaseGUID>();
					GameItem<BLBaseGUID> item = new GameItem<BLBaseGUID>(gameIds, gameCaption);
					dictionary.Add(gameCaption, item);
				}

				gameIds.Add(game.Guid);
			}

			List<GameItem<BLBaseGUID>> gameCategoryItem = dictionary.Values.ToList();
			// Uses the GameItem type's own comparison to order the items within the group.
			gameCategoryItem.Sort();
			this.gameCategoriesDictionary.Add(remoteSystemName, gameCategoryItem);
		}

		#endregion Init

		public IReadOnlyList<BLBaseGUID> GetGameIds(IReadOnlyList<BLBaseGUID> walletIds)
		{
			if (walletIds == null)
			{
				throw new ArgumentNullException("walletIds");
			}

			// The result has four cases. With no wallets and no selection, every remote game id is
			// returned. With no wallets, the selected ids come back unchanged. With wallets only,
			// the ids come from those wallets. With both, GamesConfig resolves the two lists
			// together.
			var selectedIds = GetSelectedIds();

			var anyWallets = walletIds.Any();
			var anyGameIds = selectedIds.Any();
			if (!anyWallets && !anyGameIds)
			{
				return GamesConfig.RemoteGamesDictionary.Keys.ToList();
			}

			if (!anyWallets)
			{
				return selectedIds;
			}

			return anyGameIds
				? GamesConfig.GetRemoteGamesDictionary(selectedIds, walletIds).Keys.ToList()
				: GamesConfig.GetRemoteGamesDictionary(walletIds).Keys.ToList();
		}

		#region IGroupedMultiSelector Members

		IReadOnlyList<object> IGroupedMultiSelector.SelectedItems
		{
			set
			{
				// The selection is cleared before the cast. If any item is not a
				// GameItem<BLBaseGUID>, the cast throws and the selection is left empty.
				selectedGameItems.Clear();
				selectedGameItems.AddRange(value.Cast<GameItem<BLBaseGUID>>().ToList());
			}
			get { return selectedGameItems; }
		}

		IReadOnlyDictionary<object, IReadOnlyList<object>> IGroupedMultiSelector.Dictionary
		{
			// Each read builds a new dictionary of new lists, so changing the result does not
			// affect the filter.
			get { return gameCategoriesDictionary.ToDictionary(pair => (object)pair.Key, pair => (IReadOnlyList<object>)pair.Value.Cast<object>().ToList()); }
		}

		#endregion
	}

	class RemoteGamesGroupedMultiSelectorGuiConverter : GroupedMultiSelectorGuiConverter
	{
		public RemoteGamesGroupedMultiSelectorGuiConverter()
		{
			this.checkedListBoxControl.ItemsNotFoundText = "No games or remote systems match current filter";
		}
	}
}
