/*
 * One row of the per-player opponents report. It adds a single Hero column holding the row
 * player's public login. The opponent's login becomes the default explorer target, because the
 * hero is the same on every row.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsList
{
	[ClassVersion("1.2")]
	class PlayerTournamentOpponentStatisticsReport : TournamentOpponentStatisticsReport
	{
		public PlayerTournamentOpponentStatisticsReport()
		{
		}

		public PlayerTournamentOpponentStatisticsReport(TTournamentOpponentStatistics transport, IServer server)
		: base(transport, server)
		{
			// Hero is read once, at construction, from the PlayerInfo set up by the base
			// constructor. The parameterless constructor leaves it null.
			Hero = PlayerInfo.Public.Login;
		}

		[EmptyCategory]
		public string Hero { get; }

		public override string DefaultExplorer => nameof(OpponentLogin);

		/// <summary>
		/// Hero stands alone before the opponent columns. The server variant shows full hero
		/// details here instead.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new[]
			       {
			           nameof(GameType), nameof(Currency), nameof(SuspicionTypes),
			           nameof(Hero), nameof(OpponentLogin), nameof(OpponentFace), nameof(OpponentNickname), nameof(OpponentCountry), nameof(OpponentStatus), nameof(OpponentAttributes),
			           nameof(Games), nameof(AvgBuyIn), nameof(HeroNet), nameof(HeroItm), nameof(HeroRoiDiff), nameof(HeroRoi), nameof(OppNet), nameof(OppItm), nameof(OppRoiDiff), nameof(OppRoi)
			       };
		}
	}
}
