/*
 * Message sent when the All-in or Fold option is checked or unchecked, tagged with its option type
 * so receivers can track exclusions.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Common.Messages
{
    internal class AllInOrFoldOptionEnableChangedMessage: BasePokerTableGroupSettingOptionEnableChangedMessage
    {
        public AllInOrFoldOptionEnableChangedMessage(bool optionChecked) : base(optionChecked)
        {
            OptionType = PokerTableGroupOptionType.AllInOrFold;
        }
    }
}
