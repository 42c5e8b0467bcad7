/*
 * Message sent when the Flipout option is checked or unchecked, tagged with its option type so
 * other options can exclude themselves.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Common.Messages
{
    internal class FlipoutOptionEnableChangedMessage: BasePokerTableGroupSettingOptionEnableChangedMessage
    {
        public FlipoutOptionEnableChangedMessage(bool optionChecked) : base(optionChecked)
        {
            OptionType = PokerTableGroupOptionType.Flipout;
        }
    }
}
