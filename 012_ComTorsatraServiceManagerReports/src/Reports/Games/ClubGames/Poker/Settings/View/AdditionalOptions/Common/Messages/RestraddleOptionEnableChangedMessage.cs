/*
 * Message sent when Straddle + Restraddle is checked or unchecked; its option type lets Flipout
 * add it to its exclusion list or remove it.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Common.Messages
{
    internal class RestraddleOptionEnableChangedMessage : BasePokerTableGroupSettingOptionEnableChangedMessage
    {
        public RestraddleOptionEnableChangedMessage(bool optionChecked)
            : base(optionChecked)
        {
            OptionType = PokerTableGroupOptionType.Restraddle;
        }
    }
}
