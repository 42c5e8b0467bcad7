/*
 * Club-games variant of the casino balance business object. It is built from the same transport
 * balance and server as its base and changes only which properties are shown and in what order.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Accounting.CasinoBalance;
using Com.Torsatra.ServiceManager.TransportLayer;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Accounting.Balance
{
    [ClassVersionAttribute("1.0")]
    [Serializable]
    internal class BLAccClubGamesBalance : BLAccCasinoBalance
    {
        protected BLAccClubGamesBalance(TAccCasinoBalance balance, IServer server) : base(balance, server)
        {
        }

        protected BLAccClubGamesBalance()
        {
        }

        /// <summary>
        /// Returns the property names in display order, from expense or revenue first to closing
        /// balance last. Using nameof keeps the list in step with any property renames.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                nameof(ExpenseOrRevenue),
                nameof(OpeningBalance),
                nameof(PeriodRevenue),
                nameof(PeriodExpense),
                nameof(TotalTurnover),
                nameof(ClosingBalance)
            };
        }
    }
}
