/*
 * Maps the all-in-or-fold windfall option onto the AllInOrFold flag of a PokerWindfallSetting
 * through the base option hooks. The flag decides whether the option reads as checked, saving
 * copies OptionChecked into it, and resetting sets it to false. Each check change is sent on the
 * messenger as an AllInOrFoldOptionCheckedMessage. The constructor subscribes this instance to
 * option-enabled and flipout-checked messages.
 */
using DevExpress.Mvvm;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.Messages;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.Services;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.ViewModels
{
    internal class AllInOrFoldAdditionalViewModel : WindfallOptionViewModel
    {
        private readonly IMessenger _messenger;

        public AllInOrFoldAdditionalViewModel(IMessenger messenger) : base(WindfallOptionType.AllInOrFold)
        {
            _messenger = messenger;

            _messenger.Register<OptionEnabledMessage>(this, OnOptionEnabledMessage);
            _messenger.Register<FlipoutOptionCheckedMessage>(this, OnOptionCheckedMessage);
        }

        protected override WebDocPage DocPage => WebDocPages.DOCS_URL_ALL_IN_OR_FOLD;

        protected override bool CalcCheckOption(PokerWindfallSetting windfallSetting)
        {
            return windfallSetting.AllInOrFold;
        }

        protected override void SaveInternal(PokerWindfallSetting windfallSetting)
        {
            windfallSetting.AllInOrFold = OptionChecked;
        }

        protected override void Reset(PokerWindfallSetting windfallSetting)
        {
            windfallSetting.AllInOrFold = false;
        }

        protected override void OnCheckOption(bool optionChecked)
        {
            _messenger.Send(new AllInOrFoldOptionCheckedMessage(optionChecked));
        }
    }
}
