/*
 * Editor for the tournament's bounty jackpot option. Its selection is read from and written to
 * tournamentSetting.BountyJackpotId, and the option counts as checked whenever that id is
 * non-null. Wallet changes arrive through the messenger and set OptionIsUnavailable. That flag
 * becomes a validation error when the option is in use. Checking or unchecking the option
 * broadcasts a BountyJackpotCheckedMessage so other parts of the settings view can react.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.DictionaryService;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Bounty;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.BuyIn;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Bounty
{
    internal class BountyViewModel : BaseTournamentSettingOptionViewModel
    {
        private readonly IMessenger messenger;
        private bool optionIsUnavailable;
        public BountyViewModel(IMessenger messenger, BountyJackpotService service)
            : base(TounamentSettingOptionType.BountyJackpot)
        {
            this.messenger = messenger;
            // The handler indexes bean.Wallets, so a wallet message is expected only after the
            // bean field is populated.
            this.messenger.Register<WalletChangedMessage>(this, OnWalletChanged);

            JackpotViewModel = new BountyJackpotSingleSelectionViewModel(service);
        }

        public BountyJackpotSingleSelectionViewModel JackpotViewModel { get; }

        public bool OptionIsUnavailable
        {
            get => optionIsUnavailable;
            set => SetPropertyValue(ref optionIsUnavailable, value);
        }

        protected override WebDocPage DocPage => WebDocPages.DOCS_URL_BOUNTY_JACKPOT;

        private void OnWalletChanged(WalletChangedMessage message)
        {
            WalletAttribute walletAttribute = bean.Wallets[message.PocketWallet.Wallet].WalletAttribute;
            // Available only for the Cash pocket with a wallet attribute in
            // WalletAttributes.General. Any other pocket, or a Cash pocket with another attribute,
            // yields true.
            OptionIsUnavailable = (message.PocketWallet.Pocket != PocketType.Cash) || !WalletAttributes.General.Contains(walletAttribute);
        }

        public override void Load(TournamentSettingsBean bean)
        {
            base.Load(bean);

            // Set after base.Load so the selector follows the read-only state that the base has
            // just computed.
            JackpotViewModel.IsReadOnly = IsReadOnly;
            
            // Visibility follows the bean's feature flag for bounty jackpots.
            Show(bean.BountyJackpotFeatureEnabled);
        }

        protected override void InitCheckedOption(BLBaseTournamentSetting tournamentSetting)
        {
            JackpotViewModel.SelectedKey = tournamentSetting.BountyJackpotId;
        }

        protected override void SaveInternal()
        {
            tournamentSetting.BountyJackpotId = JackpotViewModel.SelectedKey;
        }

        protected override void Reset()
        {
            // Clearing the id also makes CalcCheckOption report the option as unchecked.
            tournamentSetting.BountyJackpotId = null;
        }

        public override void SetDefault()
        {
        }

        protected override bool CalcCheckOption(BLBaseTournamentSetting tournamentSetting)
        {
            return tournamentSetting.BountyJackpotId != null;
        }

        protected override void OnCheckOption(bool optionChecked)
        {
            messenger.Send(new BountyJackpotCheckedMessage(optionChecked));
        }

        public void SetJackpots(IReadOnlyList<BLEntityItem> bountyJackpots)
        {
            JackpotViewModel.Items = ComboUtils.GetGuidItemViewModels(bountyJackpots);
        }

        public override bool Validate()
        {
            // When the option is unchecked, the result is valid without running base validation.
            bool isValid = !OptionChecked || base.Validate();

            return isValid;
        }

        protected override IEnumerable<ValidationError> ValidatePropertyCheckedOption(string propertyName)
        {
            if (propertyName == nameof(OptionIsUnavailable) && OptionIsUnavailable)
            {
                // Raised when the selected wallet makes the option unavailable.
                yield return new ValidationError("Bounty jackpot is available only for Cash or Tokens");
            }
        }
    }
}
