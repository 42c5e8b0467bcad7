/*
 * Lock-settings control for prize pool bonuses, built from a prize pool amount editor plus four
 * part-of-LBP controls.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.GameBonus;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Lock;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.PartOfLbp;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.PrizePool
{
    internal class PrizePoolBonusSettingControl : PromoBonusLockSettingsControl
    {
        /// <summary>
        /// The amount editor is passed first, followed by the comp points, rake and two game bonus
        /// part-of-LBP controls.
        /// </summary>
        public PrizePoolBonusSettingControl()
            : base(
                new PrizePoolControl(),
                new PartOfLbpCompPointsControl(),
                new PartOfLbpRakeControl(),
                new PartOfLbpGameBonusCPControl(),
                new PartOfLbpGameBonusRakeControl()
            )
        {
        }
    }
}
