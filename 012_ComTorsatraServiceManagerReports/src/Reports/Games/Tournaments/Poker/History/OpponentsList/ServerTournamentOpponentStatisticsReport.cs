/*
 * One row of the server-wide opponents report, where the hero changes from row to row. The hero
 * therefore gets the same set of columns as the opponent, all under the hero category: login link,
 * face, nickname, country, status and attributes. The hero login is the default explorer target.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsList
{
	[ClassVersion("1.2")]
	class ServerTournamentOpponentStatisticsReport : TournamentOpponentStatisticsReport
	{
		public ServerTournamentOpponentStatisticsReport(TTournamentOpponentStatistics transport, IServer server)
		: base(transport, server)
		{
			// Most hero values are copied once, here in the constructor, from PlayerInfo as set by
			// the base constructor. HeroAttributes instead reads PlayerInfo each time it is
			// accessed.
			BLPublicPlayerInfo info = PlayerInfo.Public;

			HeroLogin = new PlayerExplorerLink(info, true);
			HeroFace = info.Face;
			HeroNickname = info.Nickname;
			// The country title comes from the session's country dictionary, looked up by the
			// player's CountryId.
			HeroCountry = SessionData.Countries[PlayerInfo.CountryId].Title;
			// Status combines the status id, the reactivation date and the trusted flag, and
			// resolves them through the server constants and dictionaries.
			HeroStatus = new PlayerStatusInfo(info.StatusId, info.ReactivationDate, PlayerInfo.Trusted, Constants, ServerDictionaries);
		}

		[HeroCategory, DisplayText("Login"), ShowLinkButton]
		public ExplorerLink HeroLogin { get; }

		[HeroCategory, DisplayText("Face")]
		public string HeroFace { get; }

		[HeroCategory, DisplayText("Nickname")]
		public string HeroNickname { get; }

		[HeroCategory, DisplayText("Country")]
		public string HeroCountry { get; }

		[HeroCategory, DisplayText("Status")]
		public PlayerStatusInfo HeroStatus { get; }

		[HeroCategory, DisplayText("Player attributes")]
		public IReadOnlyList<PlayerAttribute> HeroAttributes => PlayerInfo.Attributes;

		public override string DefaultExplorer => nameof(HeroLogin);

		/// <summary>
		/// Hero columns come before the opponent columns, then the shared game and ROI figures.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new[]
			       {
			           nameof(GameType), nameof(Currency), nameof(SuspicionTypes),
			           nameof(HeroLogin), nameof(HeroFace), nameof(HeroNickname), nameof(HeroCountry), nameof(HeroStatus), nameof(HeroAttributes),
			           nameof(OpponentLogin), nameof(OpponentFace), nameof(OpponentNickname), nameof(OpponentCountry), nameof(OpponentStatus), nameof(OpponentAttributes), 
			           
			           nameof(Games), nameof(AvgBuyIn), nameof(HeroNet), nameof(HeroItm), nameof(HeroRoiDiff), nameof(HeroRoi), nameof(OppNet), nameof(OppItm), nameof(OppRoiDiff), nameof(OppRoi)
			       };
		}

		/// <summary>
		/// Leaves every get-only hero property at its default value.
		/// </summary>
		protected ServerTournamentOpponentStatisticsReport()
		{
		}
	}
}
