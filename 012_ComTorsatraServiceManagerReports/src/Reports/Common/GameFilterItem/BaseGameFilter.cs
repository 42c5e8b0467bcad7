/*
 * Keeps games grouped under string keys, together with the subset the user selected, and exposes
 * the selection as ids of type T. Each GameItem can carry several ids through its Key. The server
 * constructor takes session data from SessionDataCache and starts with empty collections for
 * subclasses to fill. The parameterless constructor leaves the fields null so that Clone can call
 * Create and then CopyTo. Selecting by ids clears the current selection and rebuilds it from every
 * item whose keys contain a given id. Only the public SelectGames overload checks the ids first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem
{
    internal abstract class BaseGameFilter<T> : IBaseMultiSelector, ICloneable
    {
        protected Dictionary<string, List<GameItem<T>>> gameCategoriesDictionary;
        protected List<GameItem<T>> selectedGameItems;
        protected BLSessionData sessionData;

        protected abstract BaseGameFilter<T> Create();

        protected BaseGameFilter(IServer server)
        {
            sessionData = SessionDataCache.Instance[server];
            gameCategoriesDictionary = new Dictionary<string, List<GameItem<T>>>();
            selectedGameItems = new List<GameItem<T>>();
        }

        /// <summary>
        /// Leaves all three fields null; CopyTo assigns them when this instance is produced by
        /// Clone.
        /// </summary>
        protected BaseGameFilter()
        {
        }

        protected virtual void CopyTo(BaseGameFilter<T> filter)
        {
            // Shares the same dictionary with the clone; the selection list is copied, so
            // selecting on one does not change the other.
            filter.gameCategoriesDictionary = gameCategoriesDictionary;
            filter.selectedGameItems = new List<GameItem<T>>(selectedGameItems);
            filter.sessionData = sessionData;
        }

        protected BLGamesConfig GamesConfig => sessionData.GamesConfig;

        protected IReadOnlyList<BLBaseGUID> GamesWallets =>
            sessionData.GetWalletNames(WalletAttributes.Games).Keys.ToList();

        /// <summary>
        /// Replaces the selection with every item in dictionary order. An item listed under two
        /// keys is added twice.
        /// </summary>
        public void SelectAll()
        {
            selectedGameItems = gameCategoriesDictionary.SelectMany(category => category.Value).ToList();
        }

        /// <summary>
        /// Flattens the keys of all selected items in selection order, duplicates included. An
        /// empty selection gives an empty list.
        /// </summary>
        public List<T> GetSelectedIds()
        {
            var keys = new List<T>();

            foreach (var gameItem in selectedGameItems)
            {
                keys.AddRange(gameItem.Key);
            }

            return keys;
        }

        /// <summary>
        /// Goes through SelectGames without checking ids, so unknown ids are simply not matched.
        /// </summary>
        void IBaseMultiSelector.SetSelectedIds(IEnumerable keys)
        {
            var gameIds = keys.ToGenericList<T>();
            SetSelectedIds(gameIds);
        }

        private void SetSelectedIds(ICollection<T> keys)
        {
            SelectGames(keys, false);
        }

        IList IBaseMultiSelector.GetSelectedIds()
        {
            return GetSelectedIds();
        }

        /// <summary>
        /// Compares items with Contains, so it relies on GameItem equality. An empty dictionary
        /// yields true.
        /// </summary>
        public bool IsSelectedAll()
        {
            foreach (var categoryGamesList in gameCategoriesDictionary.Values)
            foreach (var game in categoryGamesList)
            {
                if (!selectedGameItems.Contains(game))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Throws TorsatraException on the first id that no item's keys contain.
        /// </summary>
        private void CheckGameIds(ICollection<T> gameIds)
        {
            var allGameIds = new List<T>();

            foreach (var categoryGamesList in gameCategoriesDictionary.Values)
            foreach (var game in categoryGamesList)
                allGameIds.AddRange(game.Key);

            foreach (var gameId in gameIds)
            {
                if (!allGameIds.Contains(gameId))
                {
                    throw new TorsatraException(string.Format("Unknown gameId id: {0}", gameId));
                }
            }
        }

        /// <summary>
        /// An empty id collection returns early and keeps the previous selection rather than
        /// clearing it. The Contains check keeps an item from being added twice. For example, an
        /// item with keys {1, 2} and ids [1, 2] is added once.
        /// </summary>
        private void SelectGames(ICollection<T> gameIds, bool checkGameIds)
        {
            if (gameIds.IsEmpty())
            {
                return;
            }

            if (checkGameIds)
            {
                CheckGameIds(gameIds);
            }

            selectedGameItems.Clear();

            foreach (var gameCategory in gameCategoriesDictionary.Values)
            foreach (var game in gameCategory)
            foreach (var gameId in gameIds)
                if (!selectedGameItems.Contains(game) && game.Key.Contains(gameId))
                {
                    selectedGameItems.Add(game);
                }
        }

        public void SelectGames(params T[] gameIds)
        {
            SelectGames(gameIds, true);
        }

        /// <summary>
        /// Gives "[none]" for an empty selection, "[all]" when every item is selected, and
        /// otherwise the comma-separated items.
        /// </summary>
        public override string ToString()
        {
            string selected;
            if (selectedGameItems.Count == 0)
            {
                selected = "none";
            }
            else if (IsSelectedAll())
            {
                selected = "all";
            }
            else
            {
                selected = selectedGameItems.GetCommaSeparatedString();
            }

            return "[" + selected + "]";
        }

        /// <summary>
        /// The clone shares gameCategoriesDictionary but gets its own copy of the selection list.
        /// </summary>
        public object Clone()
        {
            BaseGameFilter<T> filter = Create();
            CopyTo(filter);
            return filter;
        }
    }
}
