/*
 * Holds a prize pool amount together with a list of points multipliers for one cash drop prize
 * type.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Multipliers;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.CashDropV2.Prize.PrizePool
{
    internal class CashDropPrizePoolPrize : CashDropPrize
    {
        private readonly List<PointsMultipliers> multipliers;

        public CashDropPrizePoolPrize(CashDropPrizeType prizeType)
            : base(prizeType)
        {
            multipliers = new List<PointsMultipliers>();
        }

        public Money PrizePool { get; set; }

        /// <summary>
        /// Wraps the internal list as read-only, so callers can change its contents only through
        /// SetMultipliers.
        /// </summary>
        public IReadOnlyList<PointsMultipliers> Multipliers => this.multipliers.AsReadOnly();

        /// <summary>
        /// Replaces rather than appends: the existing entries are cleared first.
        /// </summary>
        public void SetMultipliers(IEnumerable<PointsMultipliers> multipliers)
        {
            this.multipliers.Clear();
            this.multipliers.AddRange(multipliers);
        }
    }
}
