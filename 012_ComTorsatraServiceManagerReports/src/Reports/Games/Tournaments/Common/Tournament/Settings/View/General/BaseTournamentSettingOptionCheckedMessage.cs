/*
 * Message carrying which tournament setting option changed and whether it is checked; the
 * protected constructor means only derived message types are created, each passing its option
 * type.
 */
using Com.Torsatra.ServiceManager.Reports.Common.CheckOption;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General
{
    internal class BaseTournamentSettingOptionCheckedMessage : BaseOptionCheckedMessage
    {
        protected BaseTournamentSettingOptionCheckedMessage(TounamentSettingOptionType optionType, bool optionChecked)
            : base(optionChecked)
        {
            OptionType = optionType;
        }

        public TounamentSettingOptionType OptionType { get; }
    }
}
