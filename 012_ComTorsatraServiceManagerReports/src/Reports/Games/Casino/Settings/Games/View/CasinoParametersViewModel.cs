/*
 * Edits the casino game settings carried by a CasinoGameSettingsParameter and builds a new
 * parameter from the edited values. The constructor copies each section from the incoming
 * parameter and records whether the payout and autoplay sections exist, which drives the two
 * visibility flags. The three autoplay item view models are created only when autoplay is present.
 * Their read-only state follows AutoplayEnabled, both at construction and on later changes.
 * GetParameters reads the current properties back, and ValidateProperty checks the reel spin time
 * range.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.View
{
    public class CasinoParametersViewModel : BaseValidateViewModel
    {
        private AutoplayItemViewModel maximumSpins;

        private bool? doubleUpEnabled;

        private bool autoplayEnabled;

        private int? minimumReelSpinTime;

        private int selectedPayoutPercent;

        private AutoplayLimitItemViewModel totalLossLimits;

        private AutoplayLimitItemViewModel singleWinLimits;

        private bool autoplayVisible;

        private bool payoutPercentVisible;

        private ObservableCollection<int> payoutPercentList;

        public CasinoParametersViewModel(CasinoGameSettingsParameter parameter)
        {
            // Payout editing is shown only when the parameter carries a payout value; otherwise
            // the list and the selection keep their defaults.
            PayoutPercentVisible = parameter.PayoutPercent.HasValue;
            if (PayoutPercentVisible)
            {
                var currentValue = parameter.PayoutPercent.GetValueOrDefault();

                // Without an available list, the choices shrink to the current value alone. For
                // example, a payout of 95 with no list gives a list holding just 95.
                PayoutPercentList = parameter.AvailablePayoutPercent == null
                    ? new ObservableCollection<int> { currentValue }
                    : new ObservableCollection<int>(parameter.AvailablePayoutPercent);

                SelectedPayoutPercent = currentValue;
            }

            MinimumReelSpinTime = parameter.MinimumReelSpinTime;
            DoubleUpEnabled = parameter.DoubleUp;
            var autoplay = parameter.Autoplay;
            AutoplayVisible = autoplay != null;
            if (autoplay != null)
            {
                // Each missing autoplay section gets an empty item view model instead of null, so
                // SetAutoplayReadOnly and GetAutoplayParameters can reach all three items.
                MaximumSpins = autoplay.MaximumSpins == null
                    ? new AutoplayItemViewModel()
                    : new AutoplayItemViewModel(autoplay.MaximumSpins);

                TotalLossLimits = autoplay.TotalLossLimits == null
                    ? new AutoplayLimitItemViewModel()
                    : new AutoplayLimitItemViewModel(autoplay.TotalLossLimits);

                SingleWinLimits = autoplay.SingleWinLimits == null
                    ? new AutoplayLimitItemViewModel()
                    : new AutoplayLimitItemViewModel(autoplay.SingleWinLimits);

                AutoplayEnabled = autoplay.Enabled;

                // Applies the read-only state explicitly, whether or not the AutoplayEnabled
                // setter above already did so. It must run after all three items are assigned,
                // because SetAutoplayReadOnly dereferences each of them.
                SetAutoplayReadOnly(!AutoplayEnabled);
            }

            WalletType = parameter.WalletType;
            CurrencyCode = parameter.CurrencyCode;
        }

        public bool PayoutPercentVisible
        {
            get => payoutPercentVisible;
            set => SetPropertyValue(ref payoutPercentVisible, value, nameof(PayoutPercentVisible));
        }

        public bool AutoplayVisible
        {
            get => autoplayVisible;
            set => SetPropertyValue(ref autoplayVisible, value, nameof(AutoplayVisible));
        }

        public int SelectedPayoutPercent
        {
            get => selectedPayoutPercent;
            set => SetPropertyValue(ref selectedPayoutPercent, value, nameof(SelectedPayoutPercent));
        }

        public ObservableCollection<int> PayoutPercentList
        {
            get => payoutPercentList;
            set => SetPropertyValue(ref payoutPercentList, value, nameof(PayoutPercentList));
        }

        public int? MinimumReelSpinTime
        {
            get => minimumReelSpinTime;
            set => SetPropertyValue(ref minimumReelSpinTime, value, nameof(MinimumReelSpinTime));
        }

        public bool? DoubleUpEnabled
        {
            get => doubleUpEnabled;
            set => SetPropertyValue(ref doubleUpEnabled, value, nameof(DoubleUpEnabled));
        }

        /// <summary>
        /// CurrencyCode and WalletType are fixed at construction, and WalletType is passed back
        /// through GetParameters.
        /// </summary>
        public string CurrencyCode { get; }

        public BLBaseGUID WalletType { get; }

        public bool AutoplayEnabled
        {
            get => autoplayEnabled;
            set
            {
                // The items are toggled only when SetPropertyValue returns true. Disabling
                // autoplay makes all three items read-only, and enabling it makes them editable.
                if (SetPropertyValue(ref autoplayEnabled, value, nameof(AutoplayEnabled)))
                {
                    SetAutoplayReadOnly(!AutoplayEnabled);
                }
            }
        }

        public AutoplayItemViewModel MaximumSpins
        {
            get => maximumSpins;
            set => SetPropertyValue(ref maximumSpins, value, nameof(MaximumSpins));
        }

        public AutoplayLimitItemViewModel TotalLossLimits
        {
            get => totalLossLimits;
            set => SetPropertyValue(ref totalLossLimits, value, nameof(TotalLossLimits));
        }

        public AutoplayLimitItemViewModel SingleWinLimits
        {
            get => singleWinLimits;
            set => SetPropertyValue(ref singleWinLimits, value, nameof(SingleWinLimits));
        }

        /// <summary>
        /// Requires MaximumSpins, SingleWinLimits and TotalLossLimits to be non-null. The
        /// constructor sets them only when autoplay is present, and the AutoplayEnabled setter also
        /// calls this method.
        /// </summary>
        private void SetAutoplayReadOnly(bool isReadOnly)
        {
            MaximumSpins.IsReadOnly = isReadOnly;
            SingleWinLimits.IsReadOnly = isReadOnly;
            TotalLossLimits.IsReadOnly = isReadOnly;
        }

        /// <summary>
        /// Builds a fresh parameter from the current property values, with the autoplay part
        /// supplied by GetAutoplayParameters.
        /// </summary>
        public CasinoGameSettingsParameter GetParameters()
        {
            return new CasinoGameSettingsParameter
            {
                Autoplay = GetAutoplayParameters(),
                DoubleUp = DoubleUpEnabled,
                MinimumReelSpinTime = MinimumReelSpinTime,
                PayoutPercent = SelectedPayoutPercent,
                WalletType = WalletType
            };
        }

        private CasinoAutoplayParameters GetAutoplayParameters()
        {
            // Returns a null autoplay section when the loaded parameter had none, mirroring the
            // constructor's null check.
            if(AutoplayVisible == false)
            {
                return null;
            }

            return new CasinoAutoplayParameters
            {
                Enabled = AutoplayEnabled,
                MaximumSpins = MaximumSpins.GetValues(),
                SingleWinLimits = SingleWinLimits.GetLimit(),
                TotalLossLimits = TotalLossLimits.GetLimit()
            };
        }

        /// <summary>
        /// Only MinimumReelSpinTime is checked. A null value passes, and a set value must lie
        /// between 1000 and 10000 inclusive: 999 and 10001 each yield one error, while 1000 and
        /// 10000 yield none.
        /// </summary>
        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            if (propertyName == nameof(MinimumReelSpinTime) &&
                MinimumReelSpinTime.HasValue &&
                (MinimumReelSpinTime < 1000 ||
                MinimumReelSpinTime > 10000))
            {
                yield return new ValidationError($@"Value must be between {1000} and {10000}");
            }
        }
    }
}
