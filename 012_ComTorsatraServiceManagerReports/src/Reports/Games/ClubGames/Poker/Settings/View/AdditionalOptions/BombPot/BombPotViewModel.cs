/*
 * Holds the bomb pot section of poker table settings: ante limits and a hands/period range, which
 * are checked on validation and converted to and from BombPotSettings. The base class is tied to
 * the messenger, and a BombPotOptionEnabledMessage updates enablement and the 3x4 flag. Changing a
 * max value revalidates the matching min, because each min rule compares against its max.
 * GetBombPotSettings returns null while the option is unchecked.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.BombPot
{
    using System.Collections.Generic;
    using Com.Torsatra.ServiceManager.Helpers;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Common;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common.Messages;
    using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
    using DevExpress.Mvvm;

    /// <summary>
    /// View model for Bomb pot AO section.
    /// </summary>
    internal class BombPotViewModel : BasePokerTableGroupOptionViewModel
    {
        private int minBpAnte;

        private int maxBpAnte;

        private bool isPoker3X4;

        private int minBpHands;

        private int maxBpPeriod;

        /// <summary>
        /// Starting every value at 1 puts each inside the ranges ValidateProperty checks and keeps
        /// every min no greater than its max.
        /// </summary>
        public BombPotViewModel(IMessenger messenger)
            : base(messenger, PokerTableGroupOptionType.BombPot)
        {
            this.MinBPAnte = 1;

            this.MaxBPAnte = 1;

            this.MinBPHands = 1;

            this.MaxBPPeriod = 1;
         
            // The handler forwards enablement to the base class and copies the 3x4 flag from the
            // message.
            this.messenger.Register(this, (BombPotOptionEnabledMessage m) => this.OnBombPotOptionEnabled(m));
        }

        protected override WebDocPage DocPage => WebDocPages.DOCS_URL_TBD_LINK_158270_1;

        public int MinBPAnte
        {
            get
            {
                return this.minBpAnte;
            }

            set
            {
                this.SetPropertyValue(ref this.minBpAnte, value);
            }
        }

        public int MaxBPAnte
        {
            get
            {
                return this.maxBpAnte;
            }

            set
            {
                // When the setter reports a change, MinBPAnte is rechecked because its
                // min-above-max rule depends on this value; for example, min 5 with max lowered to
                // 3 then shows an error on MinBPAnte.
                if (this.SetPropertyValue(ref this.maxBpAnte, value))
                {
                    this.Validate(nameof(this.MinBPAnte));
                }
            }
        }

        public bool IsPoker3X4
        {
            get
            {
                return this.isPoker3X4;
            }

            set
            {
                this.SetPropertyValue(ref this.isPoker3X4, value);
            }
        }

        public int MinBPHands
        {
            get
            {
                return this.minBpHands;
            }

            set
            {
                this.SetPropertyValue(ref this.minBpHands, value);
            }
        }

        public int MaxBPPeriod
        {
            get
            {
                return this.maxBpPeriod;
            }

            set
            {
                // MinBPHands is rechecked because its rule compares against MaxBPPeriod; raising
                // the period from 2 to 5 clears the error for min hands 4.
                if (this.SetPropertyValue(ref this.maxBpPeriod, value))
                {
                    this.Validate(nameof(this.MinBPHands));
                }
            }
        }

        private void OnBombPotOptionEnabled(BombPotOptionEnabledMessage message)
        {
            this.OnOptionEnabledChanged(message);
            this.IsPoker3X4 = message.IsPoker3X4;
        }

        /// <summary>
        /// bombPotSettings must not be null, since its members are read directly; each max is set
        /// after its min, so the max setter rechecks that min against the new pair.
        /// </summary>
        public void SetSettings(BombPotSettings bombPotSettings)
        {
            this.MinBPAnte = bombPotSettings.MinAnte;
            this.MaxBPAnte = bombPotSettings.MaxAnte;
            this.MinBPHands = bombPotSettings.MinHands;
            this.MaxBPPeriod = bombPotSettings.MaxPeriod;
        }

        /// <summary>
        /// Null signals that bomb pot is off; otherwise the arguments go in the order max ante, min
        /// ante, max period, min hands.
        /// </summary>
        public BombPotSettings GetBombPotSettings()
        {
            if (!this.OptionChecked)
            {
                return null;
            }

            return new BombPotSettings(this.MaxBPAnte, this.MinBPAnte, this.MaxBPPeriod, this.MinBPHands);
        }

        /// <summary>
        /// Yields errors for one property name, and names without a rule yield nothing; for
        /// example, min ante 1000 with max 500 yields both the range error and the order error.
        /// </summary>
        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            if (propertyName == nameof(this.MinBPAnte))
            {
                if (this.MinBPAnte < 1 || this.MinBPAnte > 999)
                {
                    yield return new ValidationError("Min bomb pot must be between 1 and 999", false);
                }

                // Equal values pass; only a min strictly above the max fails.
                if (this.MinBPAnte > this.MaxBPAnte)
                {
                    yield return new ValidationError("Min bomb pot must be less than max bomb pot", false);
                }
            }

            if (propertyName == nameof(this.MaxBPAnte))
            {
                if (this.MaxBPAnte < 1 || this.MaxBPAnte > 999)
                {
                    yield return new ValidationError("Max bomb pot must be between 1 and 999", false);
                }
            }

            // Min hands 0 with period 5 yields only the range error.
            if (propertyName == nameof(this.MinBPHands))
            {
                if (this.MinBPHands > this.MaxBPPeriod)
                {
                    yield return new ValidationError("Min period must be less or equal than max period", false);
                }

                if (this.MinBPHands < 1 || this.MinBPHands > 99)
                {
                    yield return new ValidationError("The value must be between 1 and 99", false);
                }
            }

            // Max period has only a range check; its relation to min hands is reported on
            // MinBPHands.
            if (propertyName == nameof(this.MaxBPPeriod))
            {
                if (this.MaxBPPeriod < 1 || this.MaxBPPeriod > 99)
                {
                    yield return new ValidationError("The value must be between 1 and 99", false);
                }
            }
        }
    }
}
