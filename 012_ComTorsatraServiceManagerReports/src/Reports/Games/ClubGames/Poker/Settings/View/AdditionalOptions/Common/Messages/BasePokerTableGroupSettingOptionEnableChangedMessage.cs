/*
 * Base for the checked and unchecked messages of poker table group options. Subclasses set
 * OptionType in their constructors, and the base option view model reads it to add the sender to
 * its exclusion list or remove it.
 */
using Com.Torsatra.ServiceManager.Reports.Common.CheckOption;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Common.Messages
{
    internal abstract class BasePokerTableGroupSettingOptionEnableChangedMessage : BaseOptionCheckedMessage
    {
        protected BasePokerTableGroupSettingOptionEnableChangedMessage(bool optionChecked)
            : base(optionChecked)
        {
        }

        public PokerTableGroupOptionType OptionType { get; protected set; }
    }
}
