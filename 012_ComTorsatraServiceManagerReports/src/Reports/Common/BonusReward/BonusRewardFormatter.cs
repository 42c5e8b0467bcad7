/*
 * Turns one bonus reward into a single HTML fragment for reports. The static Format overloads pick
 * a row formatter by the reward's runtime type, let it append the text, and can add a lock note in
 * parentheses. The instance override used by report properties always leaves the lock note out.
 * BonusRewardListFormatter reuses the StringBuilder overload to build whole lists.
 */
using System;
using System.Text;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Base.Property.Formatters;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.BonusReward
{
    internal class BonusRewardFormatter : StringValuePropertyFormatter<BLBonusReward>
    {
        public override string Format(BLBonusReward bonusReward, BLReportBase context)
        {
            return Format(bonusReward, false);
        }

        public static string Format(BLBonusReward bonusReward, bool showLocked = false)
        {
            StringBuilder builder = new StringBuilder();
            Format(bonusReward, builder, showLocked);

            return builder.ToString();
        } 

        public static void Format(BLBonusReward bonusReward, StringBuilder builder, bool showLocked = false)
        {
            GetFormatter(bonusReward).Format(bonusReward, builder);

            if (showLocked)
            {
                FormatLock(bonusReward, builder);
            }
        }

        /// <summary>
        /// A fresh formatter is created on every call. None of the checked reward classes derives
        /// from another, so the order of the checks does not change the result. A reward class
        /// without a branch here makes formatting throw.
        /// </summary>
        private static IBonusRewardRowFormatter GetFormatter(BLBonusReward bonusReward)
        {
            if (bonusReward is BLExcludeFromGroupBonusReward)
            {
                return new ExcludeFromGroupBonusRewardFormatter();
            }

            if (bonusReward is BLIncludeToGroupBonusReward)
            {
                return new IncludeToGroupBonusRewardFormatter();
            }

            if (bonusReward is BLMoneyBonusReward)
            {
                return new MoneyBonusRewardFormatter();
            }

            if (bonusReward is BLOfflineBonusReward)
            {
                return new OfflineBonusRewardFormatter();
            }
            
            if (bonusReward is BLRandomBonusReward)
            {
                return new RandomBonusRewardFormatter();
            }

            if (bonusReward is BLTicketToSpecificTournamentBonusReward)
            {
                return new TicketToSpecificTournamentBonusFormatter();
            }

            if (bonusReward is BLTicketToTournamentSettingsBonusReward)
            {
                return new TicketToTournamentSettingsBonusRewardFormatter();
            }
            
            if (bonusReward is BLUpgradeCpLevelBonusReward)
            {
                return new UpgradeCpLevelBonusRewardFormatter();
            }

            // A null reward fails every type test and also ends here.
            throw new ArgumentOutOfRangeException("bonusReward");
        }

        private static void FormatLock(BLBonusReward bonusReward, StringBuilder builder)
        {
            // Unlocked rewards add nothing, so no empty parentheses appear.
            if (!bonusReward.Locked)
            {
                return;
            }

            string lockDescription = 
                BonusSettingDescription.GetLocked(
                    bonusReward.Locked, bonusReward.ExpirationDate, bonusReward.ExpirationPeriod, bonusReward.ExpirationPeriodUnit);
            
            // The text becomes, for example, reward text followed by a space and the lock
            // description in round brackets.
            builder.Append(" (");
            builder.Append(lockDescription);
            builder.Append(")");
        }
    }
}
