/*
 * Base for the option-enabled messages. Its constructor is protected, so only subclasses can be
 * created, each fixing IsEnabled once.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common.Messages
{
    public class BaseOptionEnabledMessage
    {
        protected BaseOptionEnabledMessage(bool optionEnabled)
        {
            IsEnabled = optionEnabled;
        }

        public bool IsEnabled { get; }
    }
}
