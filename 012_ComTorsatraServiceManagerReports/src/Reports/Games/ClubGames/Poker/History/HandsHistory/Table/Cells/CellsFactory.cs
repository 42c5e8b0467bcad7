/*
 * Turns one transport cell into the matching business cell by testing its runtime type against a
 * fixed list, most specific first, and returning on the first match. BLRow and BLMultiRowCell both
 * call it, so nested cells follow the same path. Only multi-row and player-info cells receive the
 * server. A null cell gives an empty cell, and an unlisted type keeps just its content.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells
{
	internal static class CellsFactory
	{
		public static BLCell Create(TCell cell, IServer server)
		{
		    // The as-casts also match subclasses, so a derived transport type must be tested
		    // before its base, or it gets the base's business type.
		    var actionCell = cell as TActionCell;
		    if (actionCell != null) return new BLActionCell(actionCell);

            // BLPotWithDeltaCell hands its transport on as a TAmountWithDeltaCell, so the
            // pot-with-delta check must come first.
            var potWithDeltaCell = cell as TPotWithDeltaCell;
            if (potWithDeltaCell != null) return new BLPotWithDeltaCell(potWithDeltaCell);

            var amountWithDeltaCell = cell as TAmountWithDeltaCell;
            if (amountWithDeltaCell != null) return new BLAmountWithDeltaCell(amountWithDeltaCell);

            var betCell = cell as TBetCell;
            if (betCell != null) return new BLBetCell(betCell);

            var capCell = cell as TCapCell;
            if (capCell != null) return new BLCapCell(capCell);

            var compPointsCell = cell as TCompPointsCell;
            if (compPointsCell != null) return new BLCompPointsCell(compPointsCell);

            var jackpotFeeCell = cell as TJackpotFeeCell;
            if (jackpotFeeCell != null) return new BLJackpotFeeCell(jackpotFeeCell);

            var potCell = cell as TPotCell;
            if (potCell != null) return new BLPotCell(potCell);

            var rakeCell = cell as TRakeCell;
            if (rakeCell != null) return new BLRakeCell(rakeCell);

            var aiCCell = cell as TAiCCell;
            if (aiCCell != null) return new AiCCell(aiCCell);

            // Wasted and jackpot wins are tested before TWinCell. JackpotWinCell's constructor
            // takes a TWinCell, so a jackpot win checked after TWinCell would become a plain
            // BLWinCell.
            var wastedWinCell = cell as TWastedWinCell;
            if (wastedWinCell != null) return new WastedWinCell(wastedWinCell);

            var jackpotWinCell = cell as TJackpotWinCell;
            if (jackpotWinCell != null) return new JackpotWinCell(jackpotWinCell);

            var winCell = cell as TWinCell;
            if (winCell != null) return new BLWinCell(winCell);

            var netResultCell = cell as TNetResultCell;
            if (netResultCell != null) return new BLNetResultCell(netResultCell);

            // The plain amount check comes after all the amount subtypes above. Moved earlier, it
            // would turn bets, pots, rakes and similar cells into bare BLAmountCell.
            var amountCell = cell as TAmountCell;
            if (amountCell != null) return new BLAmountCell(amountCell);

            var balanceCell = cell as TBalanceCell;
            if (balanceCell != null) return new BLBalanceCell(balanceCell);

            var captionCell = cell as TCaptionCell;
            if (captionCell != null) return new BLCaptionCell(captionCell);

            // Combination and discarded cards are both cards cells, so they are tested before
            // TCardsCell.
            var cardCombinationCell = cell as TCardCombinationCell;
            if (cardCombinationCell != null) return new BLCardCombinationCell(cardCombinationCell);

            var discardedCardsCell = cell as TDiscardedCardsCell;
            if (discardedCardsCell != null) return new BLDiscardedCardsCell(discardedCardsCell);

            var cardsCell = cell as TCardsCell;
            if (cardsCell != null) return new BLCardsCell(cardsCell);

            // Net points, points, round numbers and seat numbers are all integer cells, so they
            // must stay above the TIntegerCell check. Net points also comes before points, its
            // base.
            var netPointsCell = cell as TNetPointsCell;
            if (netPointsCell != null) return new BLNetPointsCell(netPointsCell);

            var pointsCell = cell as TPointsCell;
            if (pointsCell != null) return new BLPointsCell(pointsCell);

            var roundNumberCell = cell as TRoundNumberCell;
            if (roundNumberCell != null) return new BLRoundNumberCell(roundNumberCell);

            var seatNumberCell = cell as TSeatNumberCell;
            if (seatNumberCell != null) return new BLSeatNumberCell(seatNumberCell);

            var intCell = cell as TIntegerCell;
            if (intCell != null) return new BLIntegerCell(intCell);

            var multiRowCell = cell as TMultiRowCell;
            if (multiRowCell != null) return new BLMultiRowCell(multiRowCell, server);

            var playerInfoCell = cell as TPlayerInfoCell;
            if (playerInfoCell != null) return new BLPlayerInfoCell(playerInfoCell, server);

            var playerPositionCell = cell as TPlayerPositionCell;
            if (playerPositionCell != null) return new BLPlayerPositionCell(playerPositionCell);

            var playerNotesCell = cell as TPlayerNotesCell;
            if (playerNotesCell != null) return new BLPlayerNotesCell(playerNotesCell);

		    // Reached for null or an unlisted type: null gives a new empty-content cell, and
		    // anything else gives a BLCell holding only its content.
		    return cell == null ? BLCell.Empty : new BLCell(cell);
		}
	}
}
