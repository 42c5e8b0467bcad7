/*
 * Dialog view model for the stakes window. SetData passes straight to the list view model. Save
 * checks that at least one row exists, builds ClanGameTemplateStakes from the rows, and broadcasts
 * it in ClanGameTemplateStakesChangedMessage. Nothing is stored here.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.GameTemplates.Stakes.View;

internal class ClanGameTemplateStakesViewModel : SaveViewModel {
	private readonly IMessenger messenger;
	private readonly DialogService dialogService;

	public ClanGameTemplateStakesViewModel(
		ClanGameTemplateStakesListViewModel clanGameTemplateStakesListViewModel,
		IMessenger messenger,
		DialogService dialogService
	) {
		ClanGameTemplateStakesListViewModel = clanGameTemplateStakesListViewModel;
		this.messenger = messenger;
		this.dialogService = dialogService;
	}

	public ClanGameTemplateStakesListViewModel ClanGameTemplateStakesListViewModel { get; }

	public System.Threading.Tasks.Task SetData(ClanGameTemplateStakes stakes, bool enableExport) {
		return ClanGameTemplateStakesListViewModel.SetData(stakes, enableExport);
	}

	protected override void Save() {
		// This check is needed because ClanGameTemplateStakes throws on an empty list.
		if (!ClanGameTemplateStakesListViewModel.Items.Any()) {
			dialogService.ShowErrorMessage("Table stakes should has at least one level");

			return;
		}

		// The result reaches the rest of the program only through this message.
		messenger.Send(
			new ClanGameTemplateStakesChangedMessage(
				new ClanGameTemplateStakes(
					ClanGameTemplateStakesListViewModel.Convert(ClanGameTemplateStakesListViewModel.Items)
				)
			)
		);
	}
}
