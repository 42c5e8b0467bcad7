/*
 * Message sent when Straddle is checked or unchecked, tagged with its option type so Flipout and
 * Restraddle can exclude themselves.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Common.Messages
{
    internal class StraddleOptionEnableChangedMessage : BasePokerTableGroupSettingOptionEnableChangedMessage
    {
        public StraddleOptionEnableChangedMessage(bool optionChecked)
            : base(optionChecked)
        {
            OptionType = PokerTableGroupOptionType.Straddle;
        }
    }
}
