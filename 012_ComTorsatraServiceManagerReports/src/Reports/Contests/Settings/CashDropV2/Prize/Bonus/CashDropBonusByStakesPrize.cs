/*
 * A bonus prize that varies by table stakes and keeps one tab per group. SetTabs replaces all tabs
 * at once, and Tabs is a read-only view of the same list, so it reflects later replacements.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.CashDropV2.Prize.Bonus
{
    internal class CashDropBonusByStakesPrize : CashDropPrize
    {
        private readonly List<CashDropBonusTab> tabs;

        public CashDropBonusByStakesPrize() : base(CashDropPrizeType.BonusesDifferByStakes)
        {
            tabs = new List<CashDropBonusTab>();
        }

        public IReadOnlyCollection<CashDropBonusTab> Tabs => tabs.AsReadOnly();

        public void SetTabs(IEnumerable<CashDropBonusTab> tabs)
        {
            this.tabs.Clear();
            this.tabs.AddRange(tabs);
        }
    }
}
