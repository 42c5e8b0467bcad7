/*
 * Base view model for showing one bonus reward in the WPF UI. It copies the lock and expiration
 * data, converting an absolute expiration date to local time and lowercasing the period unit label
 * for display.
 */
using System;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.BonusReward.View
{
    internal abstract class BonusRewardViewModel : BaseViewModel
    {
        protected BonusRewardViewModel(BLBonusReward bonusReward)
        {
            DateFormatProvider = new TournamentDateFormatProvider();

            // A missing date stays null rather than being converted.
            if (bonusReward.ExpirationDate.HasValue)
            {
                ExpirationDate = TimeZoneManager.Instance.GetLocal(bonusReward.ExpirationDate);
            }

            ExpirationPeriod = bonusReward.ExpirationPeriod;
            // A null unit stays null, and a period of 0 with a null unit means no period was set.
            ExpirationPeriodUnit = bonusReward.ExpirationPeriodUnit?.ToLower();
            Locked = bonusReward.Locked;
        }

        public IFormatProvider DateFormatProvider { get; }
        public DateTime? ExpirationDate { get; }
        public int ExpirationPeriod { get; }
        public string ExpirationPeriodUnit { get; }
        public bool Locked { get;  }
    }
}
