/*
 * Opens poker sit'n'go settings. It gives the base the edit and view permission names and supplies
 * PokerSitNGoSettingActionLogic as the logic to work through.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Sit_N_Go
{
    internal class OpenPokerSitNGoSettingActionLogic : BaseOpenTournamentSettingActionLogic
	{
		public OpenPokerSitNGoSettingActionLogic(IServer server) : base(server, "Edit poker sit'n'go setting", "View poker sit'n'go setting")
		{
		}

		protected override ITournamentSettingActionLogic CreateActionLogic()
		{
			return new PokerSitNGoSettingActionLogic(server);
		}
	}
}
