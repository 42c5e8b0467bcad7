/*
 * Base for cells that show a single amount in chips and blinds, and it keeps the format provider
 * that views use to print it.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View.Cells
{
    class AmountCellViewModel : CellViewModel
    {
        public AmountCellViewModel(BLAmountCell cell, decimal blind, BLBaseGUID walletId, IFormatProvider formatProvider) : this(cell, blind, walletId, formatProvider, false)
        {
        }

        /// <summary>
        /// Subclasses choose extended precision here, and the public constructor always passes
        /// false.
        /// </summary>
        protected AmountCellViewModel(BLAmountCell cell, decimal blind, BLBaseGUID walletId, IFormatProvider formatProvider, bool extendedPrecision) : base(cell)
        {
            Amount = new Amount(cell.Amount, blind, walletId, extendedPrecision);
            FormatProvider = formatProvider;
        }

        public Amount Amount { get; }
        /// <summary>
        /// The provider is stored rather than applied, so formatting happens where the amount is
        /// displayed.
        /// </summary>
        public IFormatProvider FormatProvider { get; }
    }
}
