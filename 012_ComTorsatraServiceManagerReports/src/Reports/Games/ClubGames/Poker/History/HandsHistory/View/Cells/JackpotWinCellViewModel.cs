/*
 * Wraps a jackpot win amount as Money with its wallet and keeps the format provider for display.
 */
using System;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View.Cells
{
    internal class JackpotWinCellViewModel : CellViewModel
    {
        public JackpotWinCellViewModel(JackpotWinCell cell, BLBaseGUID walletId, IFormatProvider formatProvider) : base(cell)
        {
            FormatProvider = formatProvider;

            // The wallet arrives unfiltered, so unlike the other amount cells this one keeps its
            // wallet in tournaments too.
            Amount = new Money(cell.Amount, walletId, false);
        }

        public Money Amount { get; }
        public IFormatProvider FormatProvider { get; }
    }
}
