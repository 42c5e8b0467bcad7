/*
 * Message announcing that the BBJ option was checked or unchecked; the constructor sets OptionType
 * so receivers know which option changed.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Common.Messages
{
    internal class BadBeatJackpotOptionCheckedMessage : BasePokerTableGroupSettingOptionEnableChangedMessage
    {
        public BadBeatJackpotOptionCheckedMessage(bool optionChecked)
            : base(optionChecked)
        {
            OptionType = PokerTableGroupOptionType.BBJ;
        }
    }
}
