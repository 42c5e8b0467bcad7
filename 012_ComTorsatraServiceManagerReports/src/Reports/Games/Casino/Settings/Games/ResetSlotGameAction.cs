/*
 * Offers a reset for the selected casino game, but only when its cached game config has the
 * machine-lobby or room-lobby option. Execute fills a ResetSlotGameForm with a warning that names
 * the game and with two reset choices. When the user confirms, it sends RESET_GAME_MACHINES with
 * the game GUID and a flag that is true only for the first choice. The call is started
 * asynchronously and its outcome is not awaited here.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.CommManagers.DictionaryService;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games;
using Com.Torsatra.ServiceManager.ReportsBase;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games
{
	internal class ResetSlotGameAction : SingleSelectionAction
	{
		public override string GetCaption() => "Reset game";

		protected override string Permission => "Reset casino game";

		protected override bool CheckState(BLBase selectedObject)
		{
			CasinoGamesReport selectedGame = (CasinoGamesReport)selectedObject;
			// The game is looked up by its name in the per-server session cache, and the option
			// constants it is compared with come from the same cache.
			var game = SessionDataCache.Instance[selectedGame.Server].GamesConfig.CasinoGamesDictionary[selectedGame.GameName];
			var options = SessionDataCache.Instance[selectedGame.Server].Constants.GamesConfigOptions;

			return game.Options.Contains(options.MachineLobby) ||
				game.Options.Contains(options.RoomLobby);
		}

		protected override void Execute(BLBase selectedObject)
		{
			CasinoGamesReport game = (CasinoGamesReport)selectedObject;

			ResetSlotGameForm form = new ResetSlotGameForm()
			{
				Text = GetCaption()
			};

			string message = Resources.RESET_GAME_WARNING;
			form.WarningText = string.Format(message, game.Caption);

			// The order of these calls matters: this parameter becomes index 0, which OnReset maps
			// to resetSettings true, while the all-machines choice added next becomes index 1 and
			// gives false.
			form.AddResetParameter(Resources.RESET_MACHINES_ONLY_GENERAL_GAME_PARAMS);
			string resetAllGameMessage = Resources.RESET_ALL_GAME_GAME_MACHINES;
			form.AddResetParameter(string.Format(resetAllGameMessage, game.Caption));

			form.OnReset = () =>
			{
				bool resetSettings = form.ResetParameterIndex == 0;

				// The flag travels with the game GUID as the second call argument.
				CasinoServiceMethodCall resetCall = new CasinoServiceMethodCall(MethodIdCM.RESET_GAME_MACHINES, new object[] { game.Guid, resetSettings }, game.Server);
				resetCall.StartAsync();
			};

			form.Show();
		}
	}
}
