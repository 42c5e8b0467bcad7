/*
 * Amount cell for a net result that also records the amount's sign: a positive amount sets
 * Positive, a negative one sets Negative, and zero sets neither.
 */
using System;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View.Cells
{
    internal class NetResultCellViewModel : AmountCellViewModel, INetCellViewModel
    {
        public NetResultCellViewModel(BLAmountCell cell, decimal blind, BLBaseGUID walletId, IFormatProvider formatProvider) : base(cell, blind, walletId, formatProvider)
        {
            Positive = cell.Amount > 0;
            Negative = cell.Amount < 0;
        }

        public bool Positive { get; }

        public bool Negative { get; }
    }
}
