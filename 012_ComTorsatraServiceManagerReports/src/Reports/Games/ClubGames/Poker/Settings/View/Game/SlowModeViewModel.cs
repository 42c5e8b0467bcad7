/*
 * Holds a table's timeout delays and decides whether the "Slow" game speed can be chosen. Delays
 * arrive through SetTimeoutSettings. That call, and any change of IsBoostMode, recompute
 * HasTimeouts and then re-validate IsSlowMode, whose error depends on HasTimeouts. Setting a delay
 * property on its own does not recompute HasTimeouts.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.Timeouts;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Game
{
    internal class SlowModeViewModel : BaseValidateViewModel
    {
        /// <summary>
        /// Null means the delay is not set.
        /// </summary>
        private decimal? delayBetweenHands;
        private decimal? delayAfterBettingRound;
        private decimal? showWinnerCombination;

        private bool hasTimeouts;
        private bool isBoostMode;
        private bool isSlowMode;

        public bool HasTimeouts
        {
            get => hasTimeouts;
            set => SetPropertyValue(ref hasTimeouts, value, nameof(HasTimeouts));
        }
        public bool IsBoostMode
        {
            get => isBoostMode;
            set { if (SetPropertyValue(ref isBoostMode, value, nameof(IsBoostMode))) OnIsBoostModeChanged(); }
        }

        public decimal? DelayBetweenHands
        {
            get => delayBetweenHands;
            set => SetPropertyValue(ref delayBetweenHands, value, nameof(DelayBetweenHands));
        }
        public decimal? DelayAfterBettingRound
        {
            get => delayAfterBettingRound;
            set => SetPropertyValue(ref delayAfterBettingRound, value, nameof(DelayAfterBettingRound));
        }
        public decimal? ShowWinnerCombination
        {
            get => showWinnerCombination;
            set => SetPropertyValue(ref showWinnerCombination, value, nameof(ShowWinnerCombination));
        }
        public bool IsSlowMode
        {
            get => isSlowMode;
            set => SetPropertyValue(ref isSlowMode, value, nameof(IsSlowMode));
        }

        public void SetTimeoutSettings(TimeoutModeSettings timeoutSettings)
        {
            DelayBetweenHands = timeoutSettings.DelayBetweenHands;
            DelayAfterBettingRound = timeoutSettings.DelayAfterBettingRound;
            ShowWinnerCombination = timeoutSettings.ShowWinnerCombination;

            CheckTimeouts();
        }

        private void OnIsBoostModeChanged() => CheckTimeouts();

        private void CheckTimeouts()
        {
            // Boost mode cancels only the delay between hands. For example, boost on with only
            // DelayBetweenHands set gives false, while boost on with ShowWinnerCombination set
            // gives true.
            HasTimeouts = (!IsBoostMode && DelayBetweenHands.HasValue) || DelayAfterBettingRound.HasValue || ShowWinnerCombination.HasValue;
            // IsSlowMode itself has not changed, so its error is refreshed explicitly after
            // HasTimeouts moves.
            Validate(nameof(IsSlowMode));
        }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            switch (propertyName)
            {
                case nameof(IsSlowMode):
                    // Slow mode is invalid only when it is selected and no timeout applies.
                    if (IsSlowMode && !HasTimeouts)
                        yield return new ValidationError("'Slow' game speed mode is not available");
                    break;
            }
        }
    }
}
