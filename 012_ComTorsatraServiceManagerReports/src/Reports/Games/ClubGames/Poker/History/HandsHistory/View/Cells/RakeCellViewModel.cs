/*
 * Amount cell used for both rake and jackpot fee cells; it differs from a plain amount cell only
 * by passing true as the base constructor's last argument.
 */
using System;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View.Cells
{
    internal class RakeCellViewModel : AmountCellViewModel
    {
        public RakeCellViewModel(BLAmountCell cell, decimal blind, BLBaseGUID walletId, IFormatProvider formatProvider) : base(cell, blind, walletId, formatProvider, true)
        {
        }
    }
}
