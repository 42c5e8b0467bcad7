/*
 * Message for the Run it 2/3 times option's checked state. It also carries whether three runs
 * rather than two are selected, so one message reports both settings.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Common.Messages
{
    internal class RunItTwiceOptionEnableChangedMessage: BasePokerTableGroupSettingOptionEnableChangedMessage
    {
        public RunItTwiceOptionEnableChangedMessage(bool optionChecked, bool runItThreeTimes) : base(optionChecked)
        {
            OptionType = PokerTableGroupOptionType.RunItTwice;
            RunItThreeTimes = runItThreeTimes;
        }

        public bool RunItThreeTimes { get; }

    }

}
