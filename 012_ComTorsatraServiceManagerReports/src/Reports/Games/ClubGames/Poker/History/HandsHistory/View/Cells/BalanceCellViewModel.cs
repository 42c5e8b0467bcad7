/*
 * Splits a player's balance into the part above the cap and the cap itself, and shows both in
 * chips and blinds.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View.Cells
{
    class BalanceCellViewModel : CellViewModel
    {
        public BalanceCellViewModel(BLBalanceCell cell, BLBaseGUID walletId, IFormatProvider formatProvider, decimal blind) : base(cell)
        {
            // For example, a balance of 100 with a cap of 30 shows 70 here and 30 as Cap.
            Balance = new Amount(cell.Balance - cell.Cap, blind, walletId);
            Cap = new Amount(cell.Cap, blind, walletId);
            FormatProvider = formatProvider;
        }

        public Amount Balance { get; }
        public Amount Cap { get; }
        public IFormatProvider FormatProvider { get; }
    }
}
