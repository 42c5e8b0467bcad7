/*
 * Edits the tournament add-on option: add-on chips, a prize-pool part and a fee, whose sum is
 * TotalCost. It caches the buy-in, fee and chips per player announced by other settings views, and
 * uses them to prefill empty values when the option is checked. Each check change is broadcast as
 * AddonCheckedMessage, and unchecking rebuys unchecks the add-on too. Validation turns TotalCost
 * into IsZeroTotalCost, so the zero-cost error is reported on that property.
 */
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.BuyIn;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Rebuys;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Shootout;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using DevExpress.Mvvm;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Addon
{
    class AddonViewModel : BaseTournamentSettingOptionViewModel
    {
        private readonly IMessenger messenger;
        /// <summary>
        /// ShootoutCheckedMessage goes to the base class's OnOptionCheckedMessage, while rebuys
        /// have their own handler.
        /// </summary>
        public AddonViewModel(IMessenger messenger) : base(TounamentSettingOptionType.Addon)
        {
            this.messenger = messenger;
            messenger.Register<WalletChangedMessage>(this, OnWalletChanged);
            messenger.Register<BuyInFeeChangedMessage>(this, OnBuyInChanged);
            messenger.Register<ChipsPerPlayerChangedMessage>(this, OnChipsPerPlayerChanged);
            messenger.Register<RebuysCheckedMessage>(this, OnRebuysCheckedMessage);
            messenger.Register<ShootoutCheckedMessage>(this, OnOptionCheckedMessage);
        }

        /// <summary>
        /// Last values received by the message handlers; they stay zero until a message arrives and
        /// are only read when the option is checked.
        /// </summary>
        private decimal buyIn;
        private decimal fee;
        private decimal chipsPerPlayer;

        private decimal totalCost;
        public decimal TotalCost
        {
            get => totalCost;
            set => SetPropertyValue(nameof(TotalCost), ref totalCost, value);
        }

        private decimal addonPrizeFee;
        public decimal AddonPrizeFee
        {
            get => addonPrizeFee;
            set
            {
                // TotalCost is recomputed only when SetPropertyValue reports a change. AddonFee
                // does the same, so TotalCost follows their sum after each change.
                if (SetPropertyValue(nameof(AddonPrizeFee), ref addonPrizeFee, value))
                {
                    OnAddonPrizeFee();
                }
            }
        }

        private void OnAddonPrizeFee()
        {
            UpdateTotalCost();
        }

        private decimal addonFee;
        public decimal AddonFee
        {
            get => addonFee;
            set
            {
                if (SetPropertyValue(nameof(AddonFee), ref addonFee, value))
                {
                    OnAddonFee();
                }
            }
        }

        private void OnAddonFee()
        {
            UpdateTotalCost();
        }


        private bool isZeroTotalCost;
        public bool IsZeroTotalCost
        {
            get => isZeroTotalCost;
            set => SetPropertyValue(nameof(IsZeroTotalCost), ref isZeroTotalCost, value);
        }

        private decimal addonChips;
        public decimal AddonChips
        {
            get => addonChips;
            set => SetPropertyValue(nameof(AddonChips), ref addonChips, value);
        }

        private string currencyCode;
        public string CurrencyCode
        {
            get => currencyCode;
            set => SetPropertyValue(nameof(CurrencyCode), ref currencyCode, value);
        }

        private IMoneyFormat moneyFormat;
        public IMoneyFormat MoneyFormat
        {
            get => moneyFormat;
            set => SetPropertyValue(nameof(MoneyFormat), ref moneyFormat, value);
        }

        protected override WebDocPage DocPage => WebDocPages.DOCS_URL_TOURNEY_RE_BUY_START;

        /// <summary>
        /// For example, an AddonPrizeFee of 10 and an AddonFee of 1 give a TotalCost of 11.
        /// </summary>
        private void UpdateTotalCost()
        {
            TotalCost = AddonPrizeFee + AddonFee;
        }

        private void OnWalletChanged(WalletChangedMessage message)
        {
            CurrencyCode = message.PocketWallet.Caption;
            MoneyFormat = message.MoneyFormat;
        }

        private void OnBuyInChanged(BuyInFeeChangedMessage message)
        {
            buyIn = message.BuyIn;
            fee = message.Fee;
        }

        private void OnChipsPerPlayerChanged(ChipsPerPlayerChangedMessage message)
        {
            chipsPerPlayer = message.ChipsPerPlayer;
        }

        /// <summary>
        /// Only unchecking propagates: switching rebuys off switches the add-on off, but checking
        /// rebuys leaves the add-on as it is.
        /// </summary>
        private void OnRebuysCheckedMessage(RebuysCheckedMessage message)
        {
            if (!message.OptionChecked)
            {
                OptionChecked = false;
            }
        }

        /// <summary>
        /// Prefills only untouched values. With 1500 chips per player, an AddonChips of 0 becomes
        /// 3000. If both fees are 0 and the cached buy-in and fee are 10 and 1, the fees become 10
        /// and 1, and TotalCost becomes 11 through the setters. Values already entered are kept.
        /// The message is sent for both checking and unchecking.
        /// </summary>
        protected override void OnCheckOption(bool optionChecked)
        {
            if (optionChecked)
            {
                if (AddonChips == 0)
                {
                    AddonChips = 2 * chipsPerPlayer;
                }
                if (AddonPrizeFee == 0 && AddonFee == 0)
                {
                    AddonPrizeFee = buyIn;
                    AddonFee = fee;
                }
            }
            messenger.Send(new AddonCheckedMessage(optionChecked));
        }

        /// <summary>
        /// Zeroing the fees through their setters also brings TotalCost to 0 when either fee was
        /// nonzero.
        /// </summary>
        public override void SetDefault()
        {
            OptionChecked = false;
            AddonChips = 0;
            AddonFee = 0;
            AddonPrizeFee = 0;
        }

        /// <summary>
        /// The option starts checked exactly when the stored setting has add-ons enabled.
        /// </summary>
        protected override bool CalcCheckOption(BLBaseTournamentSetting tournamentSetting) => tournamentSetting.EnableAddons;

        protected override void InitCheckedOption(BLBaseTournamentSetting tournamentSetting)
        {
            AddonPrizeFee = tournamentSetting.AddonPrizeFee;
            AddonFee = tournamentSetting.AddonFee;
            AddonChips = tournamentSetting.AddonChips;
        }

        protected override void SaveInternal()
        {
            tournamentSetting.AddonPrizeFee = AddonPrizeFee;
            tournamentSetting.AddonFee = AddonFee;
            tournamentSetting.AddonChips = AddonChips;
        }

        /// <summary>
        /// Zeros the stored add-on amounts that SaveInternal writes.
        /// </summary>
        protected override void Reset()
        {
            tournamentSetting.AddonPrizeFee = 0;
            tournamentSetting.AddonFee = 0;
            tournamentSetting.AddonChips = 0;
        }

        /// <summary>
        /// TotalCost yields no error itself; it only updates IsZeroTotalCost, whose own validation
        /// reports ADDON_MUST_BE_POSITIVE. An AddonChips of exactly 0 reports
        /// ADDON_AMOUNT_MUST_BE_POSITIVE, and other properties give no errors here.
        /// </summary>
        protected override IEnumerable<ValidationError> ValidatePropertyCheckedOption(string property)
        {
            switch (property)
            {
                case (nameof(AddonChips)):
                    {
                        if (AddonChips == 0)
                        {
                            yield return new ValidationError(Resources.ADDON_AMOUNT_MUST_BE_POSITIVE);
                        }
                        break;
                    }
                case (nameof(TotalCost)):
                    {
                        IsZeroTotalCost = TotalCost == 0;
                        break;
                    }
                case (nameof(IsZeroTotalCost)):
                    {
                        if (IsZeroTotalCost)
                        {
                            yield return new ValidationError(Resources.ADDON_MUST_BE_POSITIVE);
                        }
                        break;
                    }
            }
        }
    }
}
