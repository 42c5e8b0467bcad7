/*
 * View model for one poker table group option that stays in step with the other option view models
 * through the shared messenger. It turns itself on or off when an all-in-or-fold enable message
 * arrives, and reacts to flipout enable changes. When the user checks or unchecks it, it
 * broadcasts its own enable-changed message.
 */
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.AllInOrFold;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Common.Messages;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common.Messages;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.AllInOrFold
{
    internal class AllInOrFoldViewModel : BasePokerTableGroupOptionViewModel
    {
        public AllInOrFoldViewModel(IMessenger messenger)
            : base(messenger, PokerTableGroupOptionType.AllInOrFold)
        {
            messenger.Register<AllInOrFoldOptionEnabledMessage>(this, OnOptionEnabledChanged);
            // A flipout enable change is handled by the base class OnOptionCheckedMessage handler,
            // so the flipout option's state feeds back into this one.
            messenger.Register<FlipoutOptionEnableChangedMessage>(this, OnOptionCheckedMessage);
        }

        protected override WebDocPage DocPage => WebDocPages.DOCS_URL_ALL_IN_OR_FOLD;

        protected override void OnCheckOption(bool optionChecked)
        {
            // This runs for each check or uncheck by the user, and other view models listening for
            // this message receive the new state.
            messenger.Send(new AllInOrFoldOptionEnableChangedMessage(optionChecked));
        }
    }
}
