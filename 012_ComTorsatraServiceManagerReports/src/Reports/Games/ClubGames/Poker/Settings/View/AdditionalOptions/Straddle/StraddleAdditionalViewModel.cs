/*
 * Manages the straddle table option. Restraddle and flipout check changes are routed to the base
 * class's checked handler, and a straddle/restraddle enablement message to its enabled handler.
 * When straddle itself is checked or unchecked, a StraddleOptionEnableChangedMessage carries the
 * new state back to the messenger.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Straddle
{
    using Com.Torsatra.ServiceManager.Helpers;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Common;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Common.Messages;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common.Messages;
    using DevExpress.Mvvm;

    /// <summary>
    /// View model for Straddle option.
    /// </summary>
    internal class StraddleAdditionalViewModel : BasePokerTableGroupOptionViewModel
    {
        public StraddleAdditionalViewModel(IMessenger messenger)
            : base(messenger, PokerTableGroupOptionType.Straddle)
        {
            this.messenger.Register(this, (RestraddleOptionEnableChangedMessage m) => this.OnOptionCheckedMessage(m));
            this.messenger.Register(this, (StraddleRestraddleOptionEnabledMessage m) => this.OnOptionEnabledChanged(m));
            this.messenger.Register(this, (FlipoutOptionEnableChangedMessage m) => this.OnOptionCheckedMessage(m));

            // Shown while the option is disabled; \n splits it into two lines.
            this.DisabledOptionTooltip =
                "Straddle is an option to make additional raise before the cards are dealt\n" +
                "Allowed for Hold'em games NL/PL only";
        }

        protected override WebDocPage DocPage => WebDocPages.DOCS_URL_POKER_TABLE_STRADDLE;

        /// <summary>
        /// Overrides the base check hook, so other options on the same messenger learn the new
        /// straddle state.
        /// </summary>
        protected override void OnCheckOption(bool optionChecked)
        {
            this.messenger.Send(new StraddleOptionEnableChangedMessage(optionChecked));
        }
    }
}
