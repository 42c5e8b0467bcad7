/*
 * Record of one player's participation in a poker tournament, built from a
 * TPokerTournamentPlayerHistory transport through the player tournament history base. It adds a
 * caption and the order of its columns, which run from player identity and dates through
 * tournament costs, the player's own contributions and results, to session details such as IP
 * addresses, devices and clients.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.Regular;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.TournamentsHistory
{
	/// <summary>
	/// Methods GetTournamentPlayerHistory, GetCappedPlayerHistory
	/// Request: TGetCappedPlayerHistoryRequest, TGetTournamentPlayerHistoryRequest
	/// Filter: see BLTournamentPlayerHistoryFilter
	/// Collections: see BRestrictedTournamentPlayerHistoryCollection, TournamentSummaryInfoCollection, BLTournamentPlayerHistoryCollection
	/// </summary>
	[ClassVersion("1.39")]
	class BLTournamentPlayerHistory : BLBasePlayerTournamentHistory
	{
		protected BLTournamentPlayerHistory()
		{
		}

		/// <summary>
		/// All fields are filled by BLBasePlayerTournamentHistory from the transport and server.
		/// </summary>
		protected BLTournamentPlayerHistory(TPokerTournamentPlayerHistory obj, IServer server)
			: base(obj, server)
		{
		}

		/// <summary>
		/// Same caption as BLTournamentHistory, so tournament-level and player-level history
		/// windows show the same title.
		/// </summary>
		public override string GetCaption()
		{
			return "Poker Tournament History";
		}

		/// <summary>
		/// Listing order of the columns; Statistics is last, after the session details.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new[]
			{
				"ShortId", "PlayerLogin", "NicknameValue", "RegistrationDate", 
				"StartDate", "StartTime", "FinishDate",
				"TournamentId", "TournamentSettingId", "NameLink", 
				"SeriesId", "SeriesName", "BountyJpName",
				"Game", "Attributes", "Tags", "InitialBalance", "CurrencyCode",
				"BuyInCostDetails", "RebuyCostDetails", "AddonCostDetails",
				"TotalBuyIn", "TotalRebuy", "TotalAddon", "TotalAdditionalBuyIn",
				"ContributionDetails", "PlayerTotalBuyInPrizeFee", "BuyIn",
				"RebuyDetails", "Addon", "AdditionalBuyIn", "PlayerTotalFeesDetails",
				"KnockoutFeeDetails", "BountyJpFee", "PlayerPlace", "PlayerPrize",
				"KnockoutBounty", "BountyJackpotWin", "BountyJackpot", "PlayerComppoints",
				"OverlayDetails", "GuaranteedPrize", "PayoutTable",
				"LevelLength", "Seats", "TotalPlayers", "TotalEntries", "TournamentStatus",
				"ClosingBalance", "TournamentPlayerStatus", 
				"IpAddresses", "LoginDeviceId", "Clients", "OperatingSystems", "UserAgents",
				"TotalEntriesForPaytable", "Statistics"
			};
		}
	}
}
