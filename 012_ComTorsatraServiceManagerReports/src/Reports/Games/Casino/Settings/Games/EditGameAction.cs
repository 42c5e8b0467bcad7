/*
 * Opens the game settings window for the casino game selected in the games list, guarded by the
 * "Edit casino game" permission.
 */
using System.Windows;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.CasinoGamesAppearance;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.CasinoGamesAppearance.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.View;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games
{
	internal class EditGameAction : SingleSelectionAction
	{
		#region Overrides of BaseActionBase

		public override string GetCaption() => "Edit game";

		protected override string Permission => "Edit casino game";

		protected override void Execute(BLBase selectedObject)
		{
			// The selection must be a CasinoGamesReport row, or the cast throws.
			var casinoGamesReport = (CasinoGamesReport) selectedObject;

			// Builds the view model for casino appearance from the row's server, game GUID and
			// wallet. Show opens the window without blocking the caller.
			var window = new GameSettingsWindow(
				new GameSettingsViewModelFactory(casinoGamesReport.Server)
					.Create(CasinoGameClientAppearanceType.Casino, casinoGamesReport.Guid, casinoGamesReport.Wallet));

			window.Show();
		}

		#endregion
	}
}
