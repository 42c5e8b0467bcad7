/*
 * Defines a single bonus prize with an optional prize limit, plus the tab and row types used by
 * the stake-based bonus prize. Each tab belongs to a wallet and holds threshold rows, each row
 * with its own bonus and optional limit. SetRows clears the tab and then adds the given rows, and
 * Rows is a live read-only view of them.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;

using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.CashDropV2.Prize.Bonus
{
    internal class CashDropBonusPrize : CashDropPrize
    {
        public CashDropBonusPrize() : base(CashDropPrizeType.Bonuses)
        {
        }

        public int? MaxPrizes { get; set; }
        
        public BLBaseBonusSetting Prize { get; set; }
    }

    internal class CashDropBonusTab
    {
        private readonly List<CashDropBonusTabRow> rows;

        public CashDropBonusTab()
        {
            rows = new List<CashDropBonusTabRow>();
        }

        public IReadOnlyList<CashDropBonusTabRow> Rows => rows.AsReadOnly();

        public BLBaseGUID WalletId { get; set; }

        public void SetRows(IEnumerable<CashDropBonusTabRow> rows)
        {
            this.rows.Clear();
            this.rows.AddRange(rows);
        }
    }

    internal class CashDropBonusTabRow
    {
        public int? MaxPrizes { get; set; }
        
        public BLBaseBonusSetting Prize { get; set; }
        
        public decimal Threshold { get; set; }
    }
}
