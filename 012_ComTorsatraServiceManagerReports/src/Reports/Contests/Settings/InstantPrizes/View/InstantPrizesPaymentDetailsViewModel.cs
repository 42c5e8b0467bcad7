/*
 * Edits the limits attached to a contest's instant prize: a per-participant count, a contest-wide
 * total, and whether to close when that total is reached, each behind a checkbox. It wraps an
 * InstantPrizeViewModel and learns that model's current bonus setting only through
 * InstantPrizeChangedMessage, which switches PrizePoolEnabled on or off. SetInstantPrize loads a
 * saved prize and Save builds one back. Changes to a checkbox or to the pool rerun validation of
 * the fields that depend on them.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.InstantPrizes.View
{
    class InstantPrizesPaymentDetailsViewModel : BaseValidateViewModel
    {
        public InstantPrizesPaymentDetailsViewModel(IMessenger messenger, InstantPrizeViewModel instantPrizeViewModel)
        {
            InstantPrizeViewModel = instantPrizeViewModel;

            // This registration is the only way BonusSetting gets set; without it the pool would
            // stay disabled and Save would return null.
            messenger.Register<InstantPrizeChangedMessage>(this, OnInstantPrizeChanged);
        }

        public InstantPrizeViewModel InstantPrizeViewModel { get; }

        public bool PrizesCountChecked
        {
            get => prizesCountChecked;
            set
            {
                // Only a real change revalidates, and both fields depend on this flag: the total
                // limit depends on it through its comparison with the per-participant count.
                if (SetPropertyValue(ref prizesCountChecked, value))
                {
                    ValidatePrizesCount();
                    ValidatePrizePoolLimit();
                }
            }
        }

        public int PrizesCount
        {
            get => prizesCount;
            set
            {
                if (SetPropertyValue(ref prizesCount, value))
                {
                    ValidatePrizePoolLimit();
                }
            }
        }

        public bool PrizesCountTotalLimitChecked
        {
            get => prizesCountTotalLimitChecked;
            set
            {
                if (SetPropertyValue(ref prizesCountTotalLimitChecked, value))
                {
                    if (!prizesCountTotalLimitChecked)
                    {
                        // Unchecking the total limit clears the close-on-limit option, since there
                        // is then no limit to reach.
                        CloseOnPrizesLimitReachedChecked = false;
                    }
                    ValidatePrizePoolLimit();
                }
            }
        }

        public bool PrizePoolEnabled
        {
            get => prizePoolEnabled;
            set
            {
                if (SetPropertyValue(ref prizePoolEnabled, value))
                {
                    ValidatePrizesCount();
                    ValidatePrizePoolLimit();
                }
            }
        }

        public int PrizesCountTotalLimit
        {get => prizesCountTotalLimit;
            set => SetPropertyValue(ref prizesCountTotalLimit, value);}
        
        /// <summary>
        /// There is no equality check here, so each incoming message recomputes PrizePoolEnabled,
        /// which revalidates only when its value actually flips.
        /// </summary>
        private BLBaseBonusSetting BonusSetting
        {
            get => bonusSetting;
            set
            {
                bonusSetting = value;
                EnablePrizePool();
            }
        }
        
        public bool CloseOnPrizesLimitReachedChecked
        {
            get => closeOnPrizesLimitReachedChecked;
            set => SetPropertyValue(ref closeOnPrizesLimitReachedChecked, value);
        }

        private void ValidatePrizePoolLimit()
        {
            Validate(nameof(PrizesCountTotalLimit));
        }

        private void ValidatePrizesCount()
        {
            Validate(nameof(PrizesCount));
        }

        public void Init(ContestSettingBean bean)
        {
            InstantPrizeViewModel.Init(bean.InstantPrizeBonusSettingsBean);
        }

        private Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.BLBaseBonusSetting bonusSetting;
        private int prizesCount;
        private bool prizesCountChecked;
        private int prizesCountTotalLimit;
        private bool prizesCountTotalLimitChecked;
        private bool prizePoolEnabled;
        private bool closeOnPrizesLimitReachedChecked;

        private void OnInstantPrizeChanged(InstantPrizeChangedMessage instantPrizeChangedMessage)
        {
            BonusSetting = instantPrizeChangedMessage.BonusSetting;
        }

        /// <summary>
        /// A null prize leaves all current values untouched. Otherwise a limit of 0 is read as
        /// unchecked: a per-participant limit of 3 gives checked and count 3, while 0 gives
        /// unchecked and count 0.
        /// </summary>
        public void SetInstantPrize(InstantPrize instantPrize)
        {
            if (instantPrize == null)
            {
                return;
            }

            // The child view model sends InstantPrizeChangedMessage from here, and that message is
            // what updates this model's BonusSetting.
            InstantPrizeViewModel.SetBonusSetting(instantPrize.BonusSetting);
            PrizesCountChecked = instantPrize.InstantPrizesCountPerPlayerLimit > 0;
            PrizesCount = instantPrize.InstantPrizesCountPerPlayerLimit;
            PrizesCountTotalLimitChecked = instantPrize.InstantPrizesCountTotalLimit > 0;
            PrizesCountTotalLimit = instantPrize.InstantPrizesCountTotalLimit;
            // This is assigned after the total-limit flag, so the reset caused by unchecking that
            // flag does not overwrite the stored value.
            CloseOnPrizesLimitReachedChecked = instantPrize.CloseOnInstantPrizesLimitReached;
        }

        private void EnablePrizePool()
        {
            PrizePoolEnabled = BonusSetting != null;
        }

        /// <summary>
        /// Mirrors SetInstantPrize: an unchecked limit is saved as 0, so loading the result
        /// restores the same checkbox states. Without a bonus setting, nothing is saved.
        /// </summary>
        public InstantPrize Save()
        {
            return BonusSetting == null ? null : new InstantPrize(BonusSetting)
            {
                InstantPrizesCountPerPlayerLimit = PrizesCountChecked ? PrizesCount : 0,
                InstantPrizesCountTotalLimit = PrizesCountTotalLimitChecked ? PrizesCountTotalLimit : 0,
                CloseOnInstantPrizesLimitReached = CloseOnPrizesLimitReachedChecked
            };
        }

        /// <summary>
        /// Errors appear only while the pool is enabled and the field's checkbox is checked. For
        /// example, a per-participant limit of 5 and a total of 3, both checked, yield the ordering
        /// error. A total of 0 with a per-participant limit of 2 yields both the empty error and
        /// the ordering error.
        /// </summary>
        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            if (propertyName == nameof(PrizesCountTotalLimit) && PrizePoolEnabled && PrizesCountTotalLimitChecked)
            {
                if (PrizesCountTotalLimit == 0)
                {
                    yield return new ValidationError(Resources.VALUE_CANT_BE_EMPTY, false);
                }
                
                if (PrizesCountChecked && PrizesCountTotalLimit < PrizesCount)
                {
                    yield return new ValidationError("Prizes limit per each contest must be greater than or equal to limit per participant", false);
                }
            }
            
            if (propertyName == nameof(PrizesCount) && PrizePoolEnabled && PrizesCountChecked && PrizesCount == 0)
            {
                yield return new ValidationError(Resources.VALUE_CANT_BE_EMPTY, false);
            }
        }
    }
}
