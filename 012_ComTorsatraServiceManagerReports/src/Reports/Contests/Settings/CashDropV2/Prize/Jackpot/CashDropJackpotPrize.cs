/*
 * Holds one jackpot prize of a cash drop contest: its amount, fee, maximum fee, part of pot,
 * wallet and per-wallet points multipliers. The multiplier list starts empty. SetMultipliers
 * replaces it as a whole, and callers only ever get a read-only view of it.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Multipliers;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.CashDropV2.Prize.Jackpot
{
    internal class CashDropJackpotPrize : CashDropPrize
    {
        private readonly List<PointsMultipliers> multipliers;

        public CashDropJackpotPrize(CashDropPrizeType prizeType)
            : base(prizeType)
        {
            this.multipliers = new List<PointsMultipliers>();
        }

        public decimal Amount { get; set; }

        public decimal Fee { get; set; }

        public decimal MaxFee { get; set; }

        public decimal PartOfPot { get; set; }

        public BLBaseGUID WalletId { get; set; }

        public IReadOnlyList<PointsMultipliers> Multipliers => this.multipliers.AsReadOnly();

        /// <summary>
        /// Clears before adding, so each call replaces the list instead of appending to it.
        /// </summary>
        public void SetMultipliers(IEnumerable<PointsMultipliers> multipliers)
        {
            this.multipliers.Clear();
            this.multipliers.AddRange(multipliers);
        }
    }
}
