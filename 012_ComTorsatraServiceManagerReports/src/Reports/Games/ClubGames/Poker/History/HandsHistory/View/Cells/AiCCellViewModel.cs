/*
 * Extends the amount cell with a tooltip that spells out an all-in pot split. Each pot share is
 * written as a money amount times its chance, the shares are joined with plus signs, and the fee
 * is subtracted at the end.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View.Cells
{
    class AiCCellViewModel : AmountCellViewModel
    {
        public AiCCellViewModel(Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells.AiCCell cell, decimal blind, BLBaseGUID walletId,
            IFormatProvider formatProvider) : base(cell, blind, walletId, formatProvider)
        {
            List<string> chancesStr = new List<string>();
            string fee = GetMoneyFormat(cell.Fee, walletId, formatProvider);

            foreach (Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells.PotChance chance in cell.Chances)
            {
                string potAmount = GetMoneyFormat(chance.Amount, walletId, formatProvider);
                chancesStr.Add($"{potAmount} * {chance.Chance}%");
            }

            // For example, chances of 60 and 40 percent on two pots give "P1 * 60% + P2 * 40% - F
            // fee". With no chances, the text starts with " - ".
            ToolTip = string.Join(" + ", chancesStr) + " - " + fee + " fee";
        }

        public string ToolTip { get; }

        private static string GetMoneyFormat(decimal value, BLBaseGUID walletId, IFormatProvider formatProvider)
        {
            Money amount = new Money(value, walletId);
            return amount.ToString(formatProvider);
        }
    }
}
