/*
 * View model for the Straddle + Restraddle option. The base class disables it while Straddle or
 * Flipout is checked, or when a StraddleRestraddleOptionEnabledMessage turns it off for the game
 * type, and the disabled tooltip explains the restriction. Its own checked state is broadcast as a
 * RestraddleOptionEnableChangedMessage, which Flipout listens for, so the two options exclude each
 * other.
 */
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common.CheckOption;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Common.Messages;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common.Messages;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Restraddle
{
    internal class RestraddleAdditionalViewModel: BasePokerTableGroupOptionViewModel
    {
        #region Public

        public RestraddleAdditionalViewModel(IMessenger messenger)
            : base(messenger, PokerTableGroupOptionType.Restraddle)
        {
            DisabledOptionTooltip = "Same as Straddle, but players can increase straddle bet " +
                                    "with subsequent bets (restraddles)\nAllowed for Hold'em games NL/PL only";

            messenger.Register<StraddleOptionEnableChangedMessage>(this, OnOptionCheckedMessage);
            messenger.Register<StraddleRestraddleOptionEnabledMessage>(this, OnOptionEnabledChanged);
            messenger.Register<FlipoutOptionEnableChangedMessage>(this, OnOptionCheckedMessage);
        }

        protected override WebDocPage DocPage => WebDocPages.DOCS_URL_POKER_TABLE_STRADDLE_AND_RESTRADDLE;

        protected override void OnCheckOption(bool optionChecked)
        {
            // Sent on every check change so Flipout can update its exclusion list.
            messenger.Send(new RestraddleOptionEnableChangedMessage(optionChecked));
        }

        #endregion

    }
}
