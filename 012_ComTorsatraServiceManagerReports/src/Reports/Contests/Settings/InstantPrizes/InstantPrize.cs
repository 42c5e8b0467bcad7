/*
 * Holds one instant prize's bonus setting, which must not be null, with its per-player and total
 * count limits and the CloseOnInstantPrizesLimitReached flag.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.InstantPrizes
{
    internal class InstantPrize
    {
        public InstantPrize(BLBaseBonusSetting bonusSetting)
        {
            BonusSetting = bonusSetting ?? throw new ArgumentNullException(nameof(bonusSetting));
        }

        public BLBaseBonusSetting BonusSetting { get; }
        public int InstantPrizesCountPerPlayerLimit { get; set; }
        public int InstantPrizesCountTotalLimit { get; set; }
        public bool CloseOnInstantPrizesLimitReached { get; set; }
    }
}
