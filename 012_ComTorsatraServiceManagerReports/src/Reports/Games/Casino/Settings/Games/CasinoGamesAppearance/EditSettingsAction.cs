/*
 * Opens the tab-management window for the selected casino games appearance row. It reuses the
 * row's server to build a session context, a repository and a settings view-model factory, and
 * hands these, along with the row's face and casino tab, to ManageCasinoTabViewModel. The window
 * is shown without waiting for it to close.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.CasinoGamesAppearance.View;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.CasinoGamesAppearance
{
	internal class EditSettingsAction : SingleSelectionAction
	{
		public override string GetCaption() => "Edit settings";

		protected override string Permission => "Edit casino games appearance settings";

		protected override void Execute(BLBase selectedObject)
		{
			// Any selected object of another type throws InvalidCastException here.
			CasinoGameAppearanceReport report = (CasinoGameAppearanceReport)selectedObject;

			IServer server = report.Server;

			SessionContext sessionContext = new SessionContext(server);
			CasinoGameAppearancesRepository repository = new CasinoGameAppearancesRepository(server);
			GameSettingsViewModelFactory gameSettingsViewModelFactory = new GameSettingsViewModelFactory(server);

			ManageCasinoTabViewModel viewModel = new ManageCasinoTabViewModel(report.Face, report.CasinoTab, sessionContext, repository, gameSettingsViewModelFactory);

			ManageCasinoTabWindow window = new ManageCasinoTabWindow(viewModel);

			window.Show();
		}
	}
}
