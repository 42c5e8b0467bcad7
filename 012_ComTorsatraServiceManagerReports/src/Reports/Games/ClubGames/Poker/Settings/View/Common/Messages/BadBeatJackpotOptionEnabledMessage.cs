/*
 * Message carrying whether the bad beat jackpot option is enabled. It has no data beyond the base
 * IsEnabled flag.
 */
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common.Messages
{
    internal class BadBeatJackpotOptionEnabledMessage : BaseOptionEnabledMessage
    {
        public BadBeatJackpotOptionEnabledMessage(bool optionEnabled) : base(optionEnabled)
        {
        }
    }
}
