/*
 * Drives the bounty jackpot windfall option, where the jackpot id in the setting both stores the
 * choice and marks the option as checked when it is not null. Load shows or hides the option from
 * the bean's feature flag. SetJackpots fills the selector from the supplied list. The selected key
 * is loaded from BountyJackpotId and saved back to it. Check changes are sent on the messenger as
 * BountyJackpotCheckedMessage.
 */
using System.Collections.Generic;
using DevExpress.Mvvm;
using Com.Torsatra.ServiceManager.BizLogic.DictionaryService;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Bounty;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Bounty;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.Services;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.ViewModels
{
    internal class BountyJackpotAdditionalViewModel : WindfallOptionViewModel
    {
        private readonly IMessenger _messenger;

        public BountyJackpotAdditionalViewModel(IMessenger messenger, BountyJackpotService service) : base(WindfallOptionType.BountyJackpot)
        {
            _messenger = messenger;
            JackpotViewModel = new BountyJackpotSingleSelectionViewModel(service);
        }

        public BountyJackpotSingleSelectionViewModel JackpotViewModel { get; }

        protected override WebDocPage DocPage => WebDocPages.DOCS_URL_BOUNTY_JACKPOT;

        public void Load(PokerWindfallSettingsBean bean)
        {
            Show(bean.BountyJackpotFeatureEnabled);
        }

        public void SetJackpots(IReadOnlyList<BLEntityItem> bountyJackpots)
        {
            // Replaces the selector's items with view models built by ComboUtils; the current
            // selected key is not touched here.
            JackpotViewModel.Items = ComboUtils.GetGuidItemViewModels(bountyJackpots);
        }

        protected override void InitCheckedOption(PokerWindfallSetting windfallSetting)
        {
            JackpotViewModel.SelectedKey = windfallSetting.BountyJackpotId;
        }

        protected override bool CalcCheckOption(PokerWindfallSetting windfallSetting)
        {
            return windfallSetting.BountyJackpotId != null;
        }

        protected override void OnCheckOption(bool optionChecked)
        {
            _messenger.Send(new BountyJackpotCheckedMessage(optionChecked));
        }

        protected override void SaveInternal(PokerWindfallSetting windfallSetting)
        {
            // Saves whatever jackpot is selected. A null selection leaves BountyJackpotId null,
            // which CalcCheckOption then reads as unchecked.
            windfallSetting.BountyJackpotId = JackpotViewModel.SelectedKey;
        }

        protected override void Reset(PokerWindfallSetting windfallSetting)
        {
            windfallSetting.BountyJackpotId = null;
        }
    }
}
