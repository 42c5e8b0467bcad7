/*
 * View model for the Flipout option. FlipoutOptionEnabledMessage enables or disables it, and the
 * base class keeps it off while Straddle, Restraddle or All-in or Fold is checked. Checking or
 * unchecking Flipout is broadcast as a FlipoutOptionEnableChangedMessage, which the Restraddle
 * view model in turn uses to exclude itself, so the two options block each other.
 */
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common.CheckOption;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Common.Messages;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common.Messages;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Flipout
{
    internal class FlipoutViewModel: BasePokerTableGroupOptionViewModel
    {
        public FlipoutViewModel(IMessenger messenger) : base(messenger, PokerTableGroupOptionType.Flipout)
        {
            messenger.Register<FlipoutOptionEnabledMessage>(this, OnOptionEnabledChanged);
            messenger.Register<StraddleOptionEnableChangedMessage>(this, OnOptionCheckedMessage);
            messenger.Register<RestraddleOptionEnableChangedMessage>(this, OnOptionCheckedMessage);
            messenger.Register<AllInOrFoldOptionEnableChangedMessage>(this, OnOptionCheckedMessage);
        }

        protected override WebDocPage DocPage => WebDocPages.DOCS_URL_FLIPOUT;

        protected override void OnCheckOption(bool optionChecked)
        {
            // Broadcast on every check change so listening options can add Flipout to their
            // exclusion lists or remove it.
            messenger.Send(new FlipoutOptionEnableChangedMessage(optionChecked));
        }
    }
}
