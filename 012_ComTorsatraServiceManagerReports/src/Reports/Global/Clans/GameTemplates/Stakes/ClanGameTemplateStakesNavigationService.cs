/*
 * Opens the stakes editing window. The list view model and the dialog view model share one
 * DialogService, so errors from either appear through the same service. The window is shown first,
 * and the stakes and the template list then load into it.
 */
using System.Threading.Tasks;
using System.Windows;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.GameTemplates.Stakes.View;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.GameTemplates.Stakes;

internal class ClanGameTemplateStakesNavigationService {
	private readonly GameTemplateService gameTemplateService;
	private readonly IMessenger messenger;
	private readonly IServer server;

	public ClanGameTemplateStakesNavigationService(
		GameTemplateService gameTemplateService,
		IMessenger messenger,
		IServer server
	) {
		this.gameTemplateService = gameTemplateService;
		this.messenger = messenger;
		this.server = server;
	}

	public async Task Show(ClanGameTemplateStakes stakes) {
		// Export permission is checked once, when the window opens, and passed down with the data.
		bool enableExport = PermissionsUtils.Check("Export data", server);
		DialogService dialogService = new();

		ClanGameTemplateStakesListViewModel clanGameTemplateStakesListViewModel = new(gameTemplateService, dialogService);
		ClanGameTemplateStakesViewModel viewModel = new(clanGameTemplateStakesListViewModel, messenger, dialogService);

		// The window shows before the load is awaited, so it appears while server data is still
		// arriving.
		new ClanGameTemplateStakesWindow(viewModel).Show();

		await viewModel.SetData(stakes, enableExport);
	}
}
