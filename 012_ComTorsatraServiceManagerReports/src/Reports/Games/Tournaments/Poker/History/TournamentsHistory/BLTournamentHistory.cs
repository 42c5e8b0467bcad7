/*
 * Poker tournament history record, built either from a tournament history transport or from the
 * history part of a tournament info transport, for Chinese poker or regular poker. The info
 * overloads also copy the transport's objState into StatusState, which the history overloads leave
 * untouched. The class adds the tournament setting id as a labelled property, a fixed caption and
 * the listing order of its properties. BLTournamentInfo creates one of these through the info
 * overloads for each summary it builds.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.SitNGo;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.TournamentsHistory
{
	/// <summary>
	/// <para>Method: GetTournamentHistory (AbstractTournamentHistoryRequest)</para>
	/// <para>Request: AbstractTournamentHistoryRequest</para>
	/// <para>Filter: see BLTournamentHistoryFilter</para>
	/// <para>Collections: see BLRestrictedTournamentHistory, TournamentSummaryInfoCollection, BLTournamentHistoryCollection</para>
	/// </summary>
	[ClassVersion("1.34")]
	internal class BLTournamentHistory : BLBaseSitNGoHistory
	{
		protected BLTournamentHistory()
		{
		}

		/// <summary>
		/// Only the nested history is passed to the base; objState sits on the outer info
		/// transport, so it is copied here afterwards.
		/// </summary>
		public BLTournamentHistory(TChinesePokerTournamentInfo transport, IServer server) 
			: base(transport.history, server)
		{
			// A direct numeric cast: an objState value outside ObjectStatus's defined members
			// still converts without error.
			StatusState = (ObjectStatus)transport.objState;
		}

		public BLTournamentHistory(TPokerTournamentInfo transport, IServer server) 
			: base(transport.history, server)
		{
			StatusState = (ObjectStatus) transport.objState;
		}

		/// <summary>
		/// Unlike the other transport overloads this one is protected, so only the class itself or
		/// subclasses can build from a Chinese poker history transport.
		/// </summary>
		protected BLTournamentHistory(TChinesePokerTournamentHistory transport, IServer server)
			: base(transport, server)
		{
		}

		public BLTournamentHistory(TPokerTournamentHistory transport, IServer server)
			: base(transport, server)
		{
		}

		[CommonCategory, DisplayText("Tournament setting ID")]
		public BLBaseGUID TournamentSettingId
		{
			// Read-only alias of the inherited SettingsId, giving it the "Tournament setting ID"
			// label.
			get { return SettingsId; }
		}

		public override string GetCaption()
		{
			return "Poker Tournament History";
		}

		/// <summary>
		/// Listing order of the history columns; TournamentSettingId comes first, ahead of the
		/// dates.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new[]
			{
				"TournamentSettingId", "CreationDate", "RegistrationStart", "StartDate",
				"StartTime", "FinishDate", "NameLink", "SeriesId", "SeriesName", "BountyJpName",
				"CurrencyCode", "Game", "Attributes", "Tags", "BuyInCostDetails",
				"RebuyCostDetails", "AddonCostDetails", "TotalBuyIn", "TotalRebuy",
				"TotalAddon", "TotalAdditionalBuyIn", "TotalPlayers", "TotalEntries",
				"PrizePoolDetails", "TotalBuyInsDetails", "OverlayDetails",
				"GuaranteedPrize", "TotalFeesDetails", "KnockoutPoolDetails",
				"BountyJackpotWin", "BountyJpFees", "Comppoints", "PayoutTable",
				"LevelLength", "Seats", "StatusName", "RuleName", "TotalEntriesForPaytable"
			};
		}
	}
}
