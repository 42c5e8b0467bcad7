/*
 * Edits one wallet's reset rule: the balance to reset to, whether resets are limited to a period,
 * and the period type and count. SetData fills it from a ResetSettings and remembers the wallet.
 * GetWalletResetSettings builds a fresh ResetSettings from the current values. Relevant changes
 * raise ValueChanged so the parent window can recompute whether saving is allowed. Validation
 * covers only PeriodCount, which must be non-zero while the period limit is on.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.WalletExchangeSettings
{
    internal class WalletResetSettingsViewModel : BaseValidateViewModel
    {
        private readonly WalletSettingsService service;
        /// <summary>
        /// Set by SetData and reused by GetWalletResetSettings, so SetData must run first for the
        /// result to carry a wallet.
        /// </summary>
        private BLBaseGUID walletTypeId;
        private string walletName;
        private string walletShortName;
        private ObservableCollection<GuidItemViewModel> periodTypes;
        private BLBaseGUID selectedPeriodType;
        private int periodCount;
        private decimal resetBalanceValue;
        private bool limitResetAllowed;
        private bool limitResetEnabled;

        public WalletResetSettingsViewModel(WalletSettingsService service)
        {
            this.service = service;
            // The period type options come from the service's reset period dictionary.
            PeriodTypes = ComboUtils.GetGuidItemViewModels(service.PeriodTypes);
        }

        public event Action ValueChanged;

        public void SetData(ResetSettings walletResetSettings)
        {
            // The wallet is taken from the reset value, and its names are looked up in the session
            // data.
            walletTypeId = walletResetSettings.ResetValue.Wallet;
            var walletType = service.SessionData.GetWalletType(walletTypeId);
            WalletName = walletType.Name;
            WalletShortName = walletType.ShortName;

            // The limit flag is derived from whether a period type exists, because a null period
            // type means no limit.
            LimitResetAllowed = walletResetSettings.PeriodType != null;
            // Falls back to the daily period so the selector always has a value.
            // GetWalletResetSettings drops it again while the limit is off.
            SelectedPeriodType = walletResetSettings.PeriodType ?? service.DailyType;
            ResetBalanceValue = walletResetSettings.ResetValue.Value;
            PeriodCount = walletResetSettings.PeriodCount;
        }

        public ResetSettings GetWalletResetSettings()
        {
            // With the limit off, the period type becomes null while the count is still passed
            // through. For example, the limit off with count 3 gives PeriodType null and
            // PeriodCount 3.
            var periodType = LimitResetAllowed ? SelectedPeriodType : null;
            // The amount is rebuilt as Money in the wallet remembered by SetData.
            var resetValue = new Money(ResetBalanceValue, walletTypeId);
            return new ResetSettings(periodType, PeriodCount, resetValue);
        }

        public string WalletName
        {
            get => walletName;
            private set => SetPropertyValue(ref walletName, value);
        }

        public string WalletShortName
        {
            get => walletShortName;
            private set => SetPropertyValue(ref walletShortName, value);
        }

        public ObservableCollection<GuidItemViewModel> PeriodTypes
        {
            get => periodTypes;
            set => SetPropertyValue(ref periodTypes, value);
        }

        public BLBaseGUID SelectedPeriodType
        {
            get => selectedPeriodType;
            set
            {
                if (SetPropertyValue(ref selectedPeriodType, value))
                {
                    OnValueChanged();
                }
            }
        }

        public decimal ResetBalanceValue
        {
            get => resetBalanceValue;
            set
            {
                if (SetPropertyValue(ref resetBalanceValue, value))
                {
                    // Changing the balance also recomputes whether the period limit controls are
                    // enabled.
                    OnResetBalanceChanged();
                }
            }
        }
        
        public int PeriodCount
        {
            get => periodCount;
            set
            {
                if (SetPropertyValue(ref periodCount, value))
                {
                    OnValueChanged();
                }
            }
        }

        public bool LimitResetAllowed
        {
            get => limitResetAllowed;
            set
            {
                if (SetPropertyValue(ref limitResetAllowed, value))
                {
                    OnLimitResetAllowedChanged();
                }
            }
        }

        public bool LimitResetEnabled
        {
            get => limitResetEnabled;
            set => SetPropertyValue(ref limitResetEnabled, value);
        }

        private void OnResetBalanceChanged()
        {
            // Only a positive balance enables the limit: 0 disables it and 50 enables it.
            // LimitResetAllowed itself is left as it was.
            LimitResetEnabled = resetBalanceValue > decimal.Zero;
            OnValueChanged();
        }

        private void OnLimitResetAllowedChanged()
        {
            // PeriodCount's validity depends on this flag, so it is rechecked here. With a count
            // of 0, turning the limit on yields the error and turning it off yields none.
            Validate(nameof(PeriodCount));
            OnValueChanged();
        }

        /// <summary>
        /// The parent subscribes to this event to recompute SaveEnabled from HasErrors.
        /// </summary>
        private void OnValueChanged() => ValueChanged?.Invoke();

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            // Only a zero count is rejected, and only while the limit is on; other counts pass
            // this check.
            if (propertyName == nameof(PeriodCount) && LimitResetAllowed && PeriodCount == 0)
            {
                yield return new ValidationError("Value can't be empty");
            }
        }
    }
}
