/*
 * Backs the editable grid of stake levels, whose rows are PokerStakesAnteViewModel items. SetData
 * first fills the rows from the given stakes and then loads the clan game template stakes from the
 * server as copy sources. Copying a source appends its levels as new rows. Convert turns the rows
 * back into PokerStakes for saving.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.StakesAnte;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.StakesAnte.View;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Items;
using Com.Torsatra.ServiceManager.UIComponents.WPF.ToolbarGrid;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.GameTemplates.Stakes.View;

internal class ClanGameTemplateStakesListViewModel
	: ToolbarGridViewModel<PokerStakesAnteViewModel, ItemViewModel<ClanGameTemplateStakes>, ClanGameTemplateStakes> {
	private readonly GameTemplateService clansRepository;

	public ClanGameTemplateStakesListViewModel(
		GameTemplateService clansRepository,
		DialogService dialogService
	)

		: base(dialogService) {
		this.clansRepository = clansRepository;
	}

	protected override PokerStakesAnteViewModel CreateItem() {
		return new PokerStakesAnteViewModel();
	}

	/// <summary>
	/// The rows are added before the await, so they appear even if the template load is slow or
	/// fails.
	/// </summary>
	public async Task SetData(ClanGameTemplateStakes stakes, bool enableExport) {
		EnableExport = enableExport;
		AddPokerStakes(stakes);

		await LoadClanGameTemplateStakes();
	}

	private async Task LoadClanGameTemplateStakes() {
		ListCallResult<ClanGameTemplateStakes> result = await clansRepository.GetClanGameTemplateStakes();

		// When the load fails, CopyItems keeps its previous value and this method shows no error.
		if (result.IsLoaded) {
			CopyItems = new ObservableCollection<ItemViewModel<ClanGameTemplateStakes>>(
				result.Value.Select(CreateClanGameTemplatePokerStakesItem)
			);
		}
	}

	private ItemViewModel<ClanGameTemplateStakes> CreateClanGameTemplatePokerStakesItem(
		ClanGameTemplateStakes clanGameTemplateStakes) {
		// The label comes from GetDescription, so the default set appears as "0.01/0.02 -
		// 1000/2000".
		return new ItemViewModel<ClanGameTemplateStakes>(
			clanGameTemplateStakes,
			clanGameTemplateStakes.GetDescription(),
			true,
			true
		);
	}

	public void AddPokerStakes(ClanGameTemplateStakes stakes) {
		// Each level becomes a new row holding only its low and high stake.
		AddItems(stakes.PokerStakes.Select(pokerStakes => new PokerStakesAnteViewModel {
			LowStake = pokerStakes.LowStake,
			HighStake = pokerStakes.HighStake,
		}).ToList());
	}

	/// <summary>
	/// Rows map back in grid order with no check on their values. Ordering and the empty check
	/// happen elsewhere.
	/// </summary>
	public static IReadOnlyList<PokerStakes> Convert(IReadOnlyList<PokerStakesAnteViewModel> tableStakeItemViewModels) {
		return tableStakeItemViewModels.Select(viewModel => new PokerStakes(viewModel.LowStake, viewModel.HighStake))
			.ToList();
	}

	/// <summary>
	/// Copying runs synchronously, so a completed task is returned.
	/// </summary>
	protected override Task CopyItemCore(ClanGameTemplateStakes item) {
		AddPokerStakes(item);

		return Task.CompletedTask;
	}
}
