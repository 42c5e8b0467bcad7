/*
 * Typed base for the per-reward formatters. The non-generic interface call casts the reward to T
 * and forwards it, so a reward of another type throws InvalidCastException. Derived formatters can
 * use the shared TimeZoneManager to convert times to local time.
 */
using System;
using System.Text;
using Com.Torsatra.ServiceManager.Helpers;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.BonusReward
{
    internal abstract class BonusRewardRowFormatter<T> : IBonusRewardRowFormatter where T : BLBonusReward
    {
        protected static TimeZoneManager TimeZoneManager => TimeZoneManager.Instance;

        protected static DateTime GetLocalDateTime(DateTime dateTime)
        {
            return TimeZoneManager.GetLocal(dateTime);
        }

        void IBonusRewardRowFormatter.Format(BLBonusReward bonusReward, StringBuilder builder)
        {
            Format((T)bonusReward, builder);
        }

        protected abstract void Format(T bonusReward, StringBuilder builder);
    }
}
