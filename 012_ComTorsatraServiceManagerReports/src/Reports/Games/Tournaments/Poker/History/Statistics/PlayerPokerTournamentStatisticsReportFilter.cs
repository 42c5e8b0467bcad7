/*
 * Narrows the inherited poker tournament statistics filter to a set of players. The player list is
 * its only extra state, held in a non-serialized field and set through Ids. GetTransport puts that
 * list into a new TPlayerPokerTournamentStatisticsFilter, then hands it to the inherited
 * InitFilter for the other criteria.
 */
using DevExpress.XtraGrid.Columns;
using System;
using System.Runtime.Serialization;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Common.Statistics;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Statistics
{
	[Serializable]
	[PagingAttribute]
	[ClassVersion("1.4")]
	class PlayerPokerTournamentStatisticsReportFilter : BasePokerTournamentStatisticsReportFilter, IGUIDListFilter
	{
		/// <summary>
		/// Not saved with the filter, so after deserialization it stays null until Ids is assigned
		/// again.
		/// </summary>
		[NonSerialized]
		BLGUIDList playerIds;

		protected PlayerPokerTournamentStatisticsReportFilter(IServer server)
			: base(server)
		{
		}

		protected PlayerPokerTournamentStatisticsReportFilter(SerializationInfo si, StreamingContext ctx)
			: base(si, ctx)
		{
		}
		
		public BLGUIDList Ids { get => playerIds;  set => playerIds = value; }

		public override object GetTransport()
		{
			// The object is created with its players already set, and whatever InitFilter returns
			// is passed straight back to the caller.
			return InitFilter(new TPlayerPokerTournamentStatisticsFilter
			{
				players = TLConverter.PrepareGUIDArray(Ids)
			});
		}

		public override string[] GetOrderProperties()
		{
			// A new array is built on every call. Most entries, such as Vpip and Pfr, name
			// properties that this class does not declare.
			return new string[] {
				"StartDate",  "EndDate", "TourneyTypes", "Games", "BuyInCost", "Wallets", "Seats",
				 "TournamentAttributes", "HandAttributes", "Tags", "Tournaments", "Net", 
				"Roi", "Hands", "Vpip", "Pfr", "ThreeBetPf", "AttSteal", "FoldSteal", "StealFromCo",
				"StealFromBtn", "SbFoldSteal", "BbFoldSteal", "BtnFold3Bet", "FoldPfAfterR", "Cbet",
				"RaiseFcBet", "Call3Bet", "Fold3Bet", "Fold4Bet", "Fold5Bet", "FoldPostF", "CallPostF",
				"RaisePostF", "TotalAf", "WentToSd", "WonAtSd"
				};
		}

		protected PlayerPokerTournamentStatisticsReportFilter()
		{
		}
	}
}
