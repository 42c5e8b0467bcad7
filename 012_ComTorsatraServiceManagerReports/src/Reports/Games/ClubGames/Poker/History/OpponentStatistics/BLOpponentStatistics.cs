/*
 * Converts one opponent entry of a player's poker history transport into a report row. It resolves
 * the opponent's public player info once and derives the link, nickname, face, login and status
 * from it. It converts money, time and decimal fields, builds group membership, and pairs the
 * notes written in each direction. The attributes drive how each property is labelled and shown,
 * and GetOrderProperties fixes the column order.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Common.Notes;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.PlayerGroups;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.OpponentStatistics
{
	using PlayerNotes = Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Common.Notes.PlayerNotes;

	[ClassVersion("1.7")]
	class BLOpponentStatistics : BLReportBase
	{
		protected BLOpponentStatistics(TOpponentStatistics transport, IServer server)
			: base(transport, server)
		{
			// Resolving the public info a single time keeps all opponent identity columns
			// consistent with each other.
			var publicPlayerInfo = TLConverter.GetPublicPlayerInfo(transport.opponent, server);
			OpponentLoginLink = new PlayerExplorerLink(publicPlayerInfo, true);
			OpponentNickName = publicPlayerInfo.Nickname;
			OpponentFace = publicPlayerInfo.Face;
			OpponentLogin = publicPlayerInfo.Login;
			// Status combines the status id with the reactivation date and uses the Constants and
			// ServerDictionaries supplied by the base report.
			OpponentStatus = new PlayerStatusInfo(publicPlayerInfo.StatusId, publicPlayerInfo.ReactivationDate, true,
				Constants, ServerDictionaries);
			Won = TLConverter.GetMoney(transport.won, false);
			Loss = TLConverter.GetMoney(transport.loss, false);
			Net = TLConverter.GetMoney(transport.net, false);
			Hands = transport.hands;
			Duration = TLConverter.GetTimeSpan(transport.duration);
			AverageFlow = TLConverter.GetDecimal(transport.averageFlow);
			OpponentPlayerGroups = new BLPlayerGroupsInfo(transport.opponentSimplyIncludedInGroups,
				transport.opponentPermanentlyIncludedInGroups,
				transport.opponentPermanentlyExcludedFromGroups,
				server);
			// Either direction of notes may be absent in the transport; it is then passed as null,
			// and PlayerNotes also receives the opponent's login.
			var notes = (transport.playerOnOpponentNotes != null) ? new BLPlayerNotes(transport.playerOnOpponentNotes) : null;
			var notesOpponent = (transport.opponentOnPlayerNotes != null) ? new BLPlayerNotes(transport.opponentOnPlayerNotes) : null;
			Notes = new PlayerNotes(notes, notesOpponent, publicPlayerInfo.Login);
		}

		/// <summary>
		/// Leaves every get-only property at its default value.
		/// </summary>
		protected BLOpponentStatistics()
		{
		}

		[CommonCategory, DisplayText("Opponent"), ShowLinkButton]
		public PlayerExplorerLink OpponentLoginLink { get; }

		[CommonCategory, DisplayText("Opp. nickname")]
		public string OpponentNickName { get; }

		[CommonCategory, DisplayText("Face")]
		public string OpponentFace { get; }

		[CommonCategory, DisplayText("Status")]
		public PlayerStatusInfo OpponentStatus { get; }

		[CommonCategory, DisplayText("Won")]
		public Money Won { get; }

		[CommonCategory, DisplayText("Loss")]
		public Money Loss { get; }

		[CommonCategory, DisplayText("Net")]
		public Money Net { get; }

		[CommonCategory, DisplayText("Hands"), ShowLinkButton("PLAYER_POKER_SESSIONS_LINK")]
		public int Hands { get; }

		[CommonCategory, DisplayText("Time")]
		public TimeSpan Duration { get; }

		[CommonCategory, DisplayText("Avg. cash/hand")]
		public decimal AverageFlow { get; }
		[CommonCategory, DisplayText("Groups")]
		public BLPlayerGroupsInfo OpponentPlayerGroups { get; }

		/// <summary>
		/// Carries a Feature attribute combining the ring-games and tournaments keys with Or.
		/// </summary>
		[CommonCategory, DisplayText("Notes")]
		[Feature(FeatureOperator.Or, FeatureKeys.RING_GAMES_BASE, FeatureKeys.TOURNAMENTS)]
		public PlayerNotes Notes { get; }

		/// <summary>
		/// Has no DisplayText and is not in the column order; it holds the raw login next to the
		/// link column.
		/// </summary>
		public string OpponentLogin { get; }

		public override string GetCaption()
		{
			return "Opponents List";
		}

		/// <summary>
		/// Lists every displayed property by name except OpponentLogin, so the strings must match
		/// the property names exactly.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new[]
			{ "OpponentLoginLink", "Notes", "OpponentNickName", "OpponentFace",
				"OpponentPlayerGroups", "OpponentStatus","Won", "Loss", "Net",
				"Hands", "Duration", "AverageFlow" };
		}
	}
}
