/*
 * Fills the grouped games selector. It hands the base initializer the games keyed by group name,
 * plus a factory that builds one tree row per game.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedMultiSelectorControl;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteGamesList.View
{
    internal class RemoteGamesGroupedMultiSelectorViewModel:GroupedMultiSelectViewModel<RemoteGameItem>
    {
        public void SetGames(IReadOnlyDictionary<string, IReadOnlyList<RemoteGameItem>> groupedGames)
        {
            Init(
                groupedGames,
                (RemoteGameItem game, GroupTreeMultiItemViewModel<RemoteGameItem> groupTreeItem) =>
                {
                    return new RemoteGameTreeMultiItemViewModel(
                        groupTreeItem,
                        game,
                        game.Caption);
                });
        }
    }
}
