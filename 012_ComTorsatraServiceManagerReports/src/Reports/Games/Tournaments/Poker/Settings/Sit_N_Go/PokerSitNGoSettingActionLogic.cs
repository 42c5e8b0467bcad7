/*
 * Poker tournament setting logic fixed to the SitAndGo tourney type. The create, clone and open
 * paths in this folder build it for a given server.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Sit_N_Go
{
	internal class PokerSitNGoSettingActionLogic : PokerTournamentSettingActionLogic
	{
		public PokerSitNGoSettingActionLogic(IServer server) : base(server)
		{
		}

		protected override TourneyTypes TourneyType => TourneyTypes.SitAndGo;
	}
}
