/*
 * Dialog for adding games to a tab. Load fetches the selectable games for a face, grouped by name,
 * and passes them to the tree selector together with the ids already on the tab. GetSelectedGames
 * then returns only the games checked in the dialog that were not already on the tab.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedMultiSelectorControl;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Selectors;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.CasinoGamesAppearance.View
{
    internal class SelectGameViewModel : DialogViewModel, IAsyncLoadViewModel
    {
        private readonly string face;
        /// <summary>
        /// Ids of games already on the tab; they count toward the banners limit and are left out of
        /// the result.
        /// </summary>
        private readonly IReadOnlyList<string> selectedGameIds;
        private readonly CasinoGameAppearancesRepository repository;

        public SelectGameViewModel(string face, 
            IReadOnlyList<string> selectedGameIds, 
            bool isBannersTab, 
            CasinoGameAppearancesRepository repository)
        {
            this.face = face;
            this.selectedGameIds = selectedGameIds;

            // A banner tab allows at most 8 selected games, counting those already on it; other tabs
            // have no limit.
            var gameType = isBannersTab ? (int?)8 : null;

            GroupedGamesSelectViewModel = new CasinoGamesGroupedTreeMultiSelectViewModel(gameType);
            this.repository = repository;
        }
        
        public CasinoGamesGroupedTreeMultiSelectViewModel GroupedGamesSelectViewModel { get; set; }

        public async Task Load()
        {
            // ToDictionary throws if two groups from the repository share a GroupName.
            var result = await repository.GetGameClientAppearanceSelectGames(face);
            
            if (result.IsLoaded)
            {
                GroupedGamesSelectViewModel.SetGames(
                    result.Value.ToDictionary(group => group.GroupName, appearance => appearance.GameIds),
                    selectedGameIds);
            }
        }

        public IReadOnlyList<GameClientAppearanceGameId> GetSelectedGames()
        {
            // Only items whose IsSelected equals true count. For example, with A already on the
            // tab and A and B checked, only B is returned.
            return GroupedGamesSelectViewModel.SelectedItems
                .Where(item => item.IsSelected == true && !selectedGameIds.Contains(item.Key.Id))
                .Select(item => item.Key)
                .ToList();
        }
    }
}
