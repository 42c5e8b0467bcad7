/*
 * Holds the bomb pot settings being edited: an ante range (MinBPAnte to MaxBPAnte) and a
 * hands/period pair (MinBPHands, MaxBPPeriod), plus whether the game is Hold'em. Values come in
 * through SetSettings and go out as a new BombPotSettings from GetBombPotSettings. Validation
 * applies only after SetOptionChecked(true). Until then ValidateProperty reports nothing. Changing
 * either maximum re-runs validation of its minimum, because each minimum's rule compares against
 * the maximum.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.BombPot
{
    internal class BombPotSettingsViewModel : BaseValidateViewModel
    {
        private int minBpAnte;
        private int maxBpAnte;
        private bool isHoldemGameType;
        /// <summary>
        /// Gates every rule in ValidateProperty. It is a plain field set only by SetOptionChecked
        /// and raises no change notification.
        /// </summary>
        private bool optionChecked;
        private int minBpHands;
        private int maxBpPeriod;

        public BombPotSettingsViewModel()
        {
            SetDefaultSettings();
        }

        public int MinBPAnte
        {
            get => minBpAnte;
            set => SetPropertyValue(ref minBpAnte, value);
        }

        public int MaxBPAnte
        {
            get => maxBpAnte;
            set
            {
                // Runs only when SetPropertyValue reports a change. For example, with min 5,
                // lowering max from 10 to 3 makes the min field show its "less than max" error
                // without the min being edited.
                if (SetPropertyValue(ref maxBpAnte, value))
                {
                    Validate(nameof(MinBPAnte));
                }
            }
        }

        public int MinBPHands
        {
            get => minBpHands;
            set => SetPropertyValue(ref minBpHands, value);
        }

        public int MaxBPPeriod
        {
            get => maxBpPeriod;
            set
            {
                // Re-checks MinBPHands, whose rule compares it with MaxBPPeriod.
                if (SetPropertyValue(ref maxBpPeriod, value))
                {
                    Validate(nameof(MinBPHands));
                }
            }
        }

        public bool IsHoldemGameType
        {
            get => isHoldemGameType;
            set => SetPropertyValue(ref isHoldemGameType, value);
        }

        /// <summary>
        /// All four values become 1, which satisfies every range and min/max rule.
        /// </summary>
        public void SetDefaultSettings()
        {
            MinBPAnte = 1;
            MaxBPAnte = 1;
            MinBPHands = 1;
            MaxBPPeriod = 1;
        }

        public void SetSettings(BombPotSettings settings)
        {

            // A null input leaves the current values untouched.
            if (settings == null)
            {
                return;
            }

            MinBPAnte = settings.MinAnte;
            MaxBPAnte = settings.MaxAnte;
            MinBPHands = settings.MinHands;
            MaxBPPeriod = settings.MaxPeriod;
        }

        public BombPotSettings GetBombPotSettings()
        {
            // The constructor takes its arguments in the order max ante, min ante, max period, min
            // hands, not in property order.
            return new BombPotSettings(MaxBPAnte, MinBPAnte, MaxBPPeriod, MinBPHands);
        }

        public void SetOptionChecked(bool optionChecked)
        {
            this.optionChecked = optionChecked;
            // Only the Hold'em rule is re-run here. The numeric fields keep whatever errors they
            // last reported until they are validated again.
            Validate(nameof(IsHoldemGameType));
        }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            if (!optionChecked)
            {
                yield break;
            }

            if (propertyName == nameof(IsHoldemGameType) && !IsHoldemGameType)
            {
                yield return new ValidationError("Allowed for Hold'em games only");
            }

            if (propertyName == nameof(MinBPAnte))
            {
                if (MinBPAnte is < 1 or > 999)
                {
                    yield return new ValidationError("Min bomb pot must be between 1 and 999");
                }

                // Equal values pass: min 5 with max 5 gives no error.
                if (MinBPAnte > MaxBPAnte)
                {
                    yield return new ValidationError("Min bomb pot must be less than max bomb pot");
                }
            }

            if (propertyName == nameof(MaxBPAnte))
            {
                if (MaxBPAnte is < 1 or > 999)
                {
                    yield return new ValidationError("Max bomb pot must be between 1 and 999");
                }
            }

            // The hands minimum is checked against MaxBPPeriod, and both use the range 1 to 99
            // rather than the ante's 1 to 999.
            if (propertyName == nameof(MinBPHands))
            {
                if (MinBPHands > MaxBPPeriod)
                {
                    yield return new ValidationError("Min period must be less or equal than max period");
                }

                // Both errors can come back together. For example, MinBPHands 120 with MaxBPPeriod
                // 50 fails both checks.
                if (MinBPHands is < 1 or > 99)
                {
                    yield return new ValidationError("The value must be between 1 and 99");
                }
            }

            if (propertyName == nameof(MaxBPPeriod))
            {
                if (MaxBPPeriod is < 1 or > 99)
                {
                    yield return new ValidationError("The value must be between 1 and 99");
                }
            }
        }
    }
}
