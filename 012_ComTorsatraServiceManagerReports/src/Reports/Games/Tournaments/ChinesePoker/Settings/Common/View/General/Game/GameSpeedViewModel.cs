/*
 * Validating view model holding the player time bank and its additional increment, both in whole
 * seconds.
 */
using System.ComponentModel.DataAnnotations;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.ChinesePoker.Settings.Common.View.General.Game
{
    internal class GameSpeedViewModel : BaseValidateViewModel
    {
        int timeBankInSeconds;
        int additionalTimeBankInSeconds;

        /// <summary>
        /// Values from 0 to 999 inclusive pass, so zero is accepted and the message appears only
        /// for negatives or values over 999.
        /// </summary>
        [Range(0, 999, ErrorMessage = "Time bank must be greater than 0")]
        public int TimeBankInSeconds
        {
            get => timeBankInSeconds;
            set => SetPropertyValue(ref timeBankInSeconds, value, nameof(TimeBankInSeconds));
        }

        /// <summary>
        /// Uses the same 0 to 999 bounds as the time bank.
        /// </summary>
        [Range(0, 999, ErrorMessage = "Time bank auto-increment must be greater than 0")]
        public int AdditionalTimeBankInSeconds
        {
            get => additionalTimeBankInSeconds;
            set => SetPropertyValue(ref additionalTimeBankInSeconds, value, nameof(AdditionalTimeBankInSeconds));
        }
    }
}
