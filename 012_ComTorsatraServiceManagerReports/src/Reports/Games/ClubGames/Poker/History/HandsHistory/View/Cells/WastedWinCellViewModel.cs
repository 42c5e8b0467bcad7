/*
 * Amount cell for wasted wins that adds nothing to the base; unlike the rake cell, it uses the
 * base constructor without the extra true argument.
 */
using System;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View.Cells
{
    internal class WastedWinCellViewModel : AmountCellViewModel
    {
        public WastedWinCellViewModel(BLAmountCell cell, decimal blind, BLBaseGUID walletId, IFormatProvider formatProvider) : base(cell, blind, walletId, formatProvider)
        {
        }
    }
}
