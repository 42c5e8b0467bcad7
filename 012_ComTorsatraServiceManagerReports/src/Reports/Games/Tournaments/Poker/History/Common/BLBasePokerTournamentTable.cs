/*
 * Builds one row of a tournament poker tables report from a TPokerTournamentTable. It copies the
 * table's dates, name and hand count, together with the tournament's caption, GUID and tourney
 * type.
 */
#region Using
using System;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.TransportLayer;

using BLGUIDList = Com.Torsatra.ServiceManager.BizLogic.BLGUIDList;

#endregion

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common
{
	#region BLBasePokerTournamentTable

	internal abstract class BLBasePokerTournamentTable : BLReportBase
	{
		#region Properties

		[CommonCategory]
		[DisplayText("Start date")]
		[DisplayFormatString("G")]
		public DateTime StartDate
		{
			get;
		}

		[CommonCategory]
		[DisplayText("End date")]
		[DisplayFormatString("G")]
		public DateTime FinishDate
		{
			get;
		}

		[CommonCategory]
		[DisplayText("Hands")]
		[ShowLinkButton("HANDS_LINK")]
		[Summary(SummaryType.Sum)]
		public NumericLinkValue Hands
		{
			get;
		}

		[CommonCategory]
		[DisplayText("Table name")]
		public string TableName
		{
			get;
		}

		public BLBaseGUID TournamentId
		{
			get;
		}

		/// <summary>
		/// Tournament title
		/// </summary>
		public string Caption
		{
			get;
		}
		/// <summary>
		/// tournament tourney type
		/// </summary>
		public BLBaseGUID TourneyType
		{
			get;
		}

		#endregion

		#region Construction

		protected BLBasePokerTournamentTable(TPokerTournamentTable transport, IServer server)
			: base(transport, server)
		{

			FinishDate = transport.finishDate.GetDateTime();
			StartDate = transport.startDate.GetDateTime();

			// transport.tournament must not be null, since the caption, GUID and tourney type are
			// all read from it.
			TTournament tournament = transport.tournament;
			Caption = tournament.caption;

			long hands = transport.hands;
			// The second argument is true only when the count is nonzero; e.g. 25 hands gives true
			// and 0 gives false. The column is summed across rows.
			Hands = new NumericLinkValue(hands, hands != 0);
			TournamentId = ((TIdentifiableTransportObject)tournament).guid.GetBaseGUID();
			TableName = transport.name;
			TourneyType = transport.tournament.tourneyType.GetBaseGUID();
		}

		/// <summary>
		/// Leaves every property at its default value.
		/// </summary>
		protected BLBasePokerTournamentTable()
		{
		}

		#endregion

	}

	#endregion
}
