/*
 * Defines the messages the time-limited option broadcasts: one for its checked state, tagged with
 * the TimeLimited option type, and a subtype that also carries the chosen level count.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.TimeLimited
{
    internal class TimeLimitedLevelsChangedMessage : TimeLimitedOptionCheckedMessage
    {
        public TimeLimitedLevelsChangedMessage(int timeLimitedLevels, bool optionChecked) : base(optionChecked)
        {
            this.TimeLimitedLevels = timeLimitedLevels;
        }

        public int TimeLimitedLevels { get; }
    }

    internal class TimeLimitedOptionCheckedMessage : BaseTournamentSettingOptionCheckedMessage
    {
        public TimeLimitedOptionCheckedMessage(bool optionChecked) : base(TounamentSettingOptionType.TimeLimited, optionChecked)
        {
        }
    }
}
