/*
 * Layout-item view model for the player-levels multi-selector; when loaded, it fetches level names
 * from the repository and initializes its LevelsFilter value.
 */
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Value;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Value.MultiSelector;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.LevelsFilter.View
{
	internal class PlayerLevelsSelectorLayoutItemValueViewModel : MultiSelectorLayoutItemValueViewModel<LevelsFilter>, IAsyncLoadItemValueViewModel
	{
		private readonly PlayerLevelRepository playerLevelRepository;

		public PlayerLevelsSelectorLayoutItemValueViewModel(PlayerLevelRepository playerLevelRepository)
		{
			this.playerLevelRepository = playerLevelRepository;
		}

		async Task<bool> IAsyncLoadItemValueViewModel.Load()
        {
			var asyncLoadResult = await playerLevelRepository.GetPlayerLevelNames();
            if (!asyncLoadResult.IsLoaded)
            {
                return false; // error
            }
            // Value is left untouched when the load fails. Otherwise the first BLPlayerLevelNames
            // feeds Value.Init, which throws on an empty level list.
            var result = asyncLoadResult.Objects.Cast<BLPlayerLevelNames>().First();
			Value.Init(result);
            return true;
        }
	}
}
