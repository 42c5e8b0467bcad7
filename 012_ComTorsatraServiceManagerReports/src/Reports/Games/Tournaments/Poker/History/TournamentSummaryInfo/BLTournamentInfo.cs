/*
 * Summary view of one poker tournament, built from either a Chinese poker or a regular poker
 * tournament info transport. Each transport constructor first builds a BLTournamentHistory from
 * the same transport and hands it to BLBaseSitNGoInfo along with the transport itself, so summary
 * and history data come from one response. The class adds a display-named tournament name, a
 * caption and the order in which its properties are listed.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.SitNGo;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.TournamentsHistory;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.TournamentSummaryInfo
{
	/// <summary>
	/// <para>Method: GetRestrictedTournamentSummaryInfo</para>
	/// <para>Request: TTournamentSummaryInfoRequest</para>
	/// <para>Collections: see TournamentSummaryInfoCollection</para>
	/// <para>Method: GetTournamentSummaryInfo</para>
	/// <para>Request: TTournamentSummaryInfoRequest</para>
	/// <para>Collections: see BLTournamentInfoCollection</para>
	/// </summary>
	[ClassVersion("1.23")]
	class BLTournamentInfo : BLBaseSitNGoInfo
	{
		/// <summary>
		/// Empty constructor; every field is left to BLBaseSitNGoInfo's own parameterless
		/// constructor.
		/// </summary>
		protected BLTournamentInfo()
		{
		}

		/// <summary>
		/// The summary wraps a history object built from the same transport's history and object
		/// state, so history fields and summary fields stay in step.
		/// </summary>
		protected BLTournamentInfo(TChinesePokerTournamentInfo transport, IServer server)
			: base(new BLTournamentHistory(transport, server), transport, server)
		{
		}

		/// <summary>
		/// Same wrapping as the Chinese poker overload, for a regular poker tournament info
		/// transport.
		/// </summary>
		protected BLTournamentInfo(TPokerTournamentInfo transport, IServer server)
			: base(new BLTournamentHistory(transport, server), transport, server)
		{
		}

		[CommonCategory, DisplayText("Tournament name")]
		public string TournamentName
		{
			// Read-only alias of the inherited Name, so it can carry its own category and
			// "Tournament name" label.
			get { return Name; }
		}

		public override string GetCaption()
		{
			// For a tournament named "Freeroll 100" the caption is "Tournament Freeroll 100"; a
			// null Name gives just "Tournament ".
			return "Tournament " + Name;
		}

		/// <summary>
		/// Property names in listing order; TournamentName is listed here rather than Name, so the
		/// labelled alias is the one shown.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new[]
			{
				"CreationDate", "RegistrationStart", "TournamentStartDate", "TournamentStartTime", "TournamentEnd",
				"TournamentName", "SeriesName", "CurrencyCode", "Game", "BuyInCostDetails", "RebuyCostDetails", 
				"AddonCostDetails", "TotalBuyIn", "TotalRebuy", "TotalAddon", "PrizePoolDetails", "TotalBuyInsDetails",
				"OverlayDetails", "GuaranteedPrize", "KnockoutPoolDetails", "BountyJackpotWin", "BountyJpFees",
				"TotalFeesDetails", "Comppoints", "LevelLength", "Seats", "TotalPlayers", "TotalEntries", "Visibility",
				"DetailedStatus", "RemainingPlayers", "CurrentLevelString", "RuleName", "Password", "TotalEntriesForPaytable"
			};
		}
	}
}
