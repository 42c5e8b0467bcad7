/*
 * Extends the poker game statistics report row with the player's position at the table. The
 * constructor builds the position as a TypesSelector over the DYID_PLAYER_POSITION dictionary from
 * the transport's playerPosition value. PlayerPositionId exposes the selected entry as a
 * BLBaseGUID. GetOrderProperties sets the column order and puts the position right after the
 * player's login and nickname.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.GameStatistics;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Fraud.TableStatisticsByPosition
{
	[ClassVersion("1.1")]
	internal class PokerTableStatisticsByPositionReport : PokerGameStatisticsReport
	{
		[CommonCategory]
		[DisplayText("Position")]
		public TypesSelector PlayerPosition { get; }

		/// <summary>
		/// Reads PlayerPosition on each call and casts its Selected value, so it needs an instance
		/// built from a transport whose selected item is a BLBaseGUID.
		/// </summary>
		public BLBaseGUID PlayerPositionId => (BLBaseGUID) PlayerPosition.Selected;

		protected PokerTableStatisticsByPositionReport(TPokerTableStatisticsByPosition transport, IServer server) : base(transport, server)
		{
			PlayerPosition = TLConverter.GetTypesSelector("DYID_PLAYER_POSITION", server, transport.playerPosition);
		}

		/// <summary>
		/// PlayerPosition stays null on instances built here, so PlayerPositionId must not be read
		/// on them.
		/// </summary>
		protected PokerTableStatisticsByPositionReport()
		{
		}

		public override string GetCaption()
		{
			return "Table statistics by position";
		}

		/// <summary>
		/// The position is the third column, ahead of the game and stake columns, so rows for the
		/// same player can be told apart by seat position.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new[]
			{
				nameof(PlayerLoginLink),
				nameof(PlayerNickname),
				nameof(PlayerPosition),
				nameof(Game),
				nameof(Stakes),
				nameof(Currency),
				nameof(Seats),
				nameof(Hands),
				nameof(AmountWon),
				nameof(Bb100),
				nameof(HandsWon),
				nameof(HandsWonPercent),
				nameof(Vpip),
				nameof(Pfr),
				nameof(ThreeBetPf),
				nameof(AttSteal),
				nameof(FoldSteal),
				nameof(StealFromCo),
				nameof(StealFromBtn),
				nameof(SbFoldSteal),
				nameof(BbFoldSteal),
				nameof(BtnFold3Bet),
				nameof(FoldPfAfterR),
				nameof(CbetFlop),
				nameof(RaiseFcBet),
				nameof(Call3Bet),
				nameof(Fold3Bet),
				nameof(Fold4Bet),
				nameof(Fold5Bet),
				nameof(FoldPostF),
				nameof(CallPostF),
				nameof(RaisePostF),
				nameof(TotalAf),
				nameof(WentToSd),
				nameof(WonAtSd),
			};
		}
	}
}
