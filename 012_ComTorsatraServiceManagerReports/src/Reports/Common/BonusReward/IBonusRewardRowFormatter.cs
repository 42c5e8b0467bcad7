/*
 * Writes one BLBonusReward as text into a StringBuilder that the caller supplies and keeps.
 */
using System.Text;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.BonusReward
{
    interface IBonusRewardRowFormatter
    {
        void Format(BLBonusReward bonusReward, StringBuilder builder);
    }
}
