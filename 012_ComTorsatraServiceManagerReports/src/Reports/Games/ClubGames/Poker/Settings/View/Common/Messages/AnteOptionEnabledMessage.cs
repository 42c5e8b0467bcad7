/*
 * Message carrying whether the ante option is enabled. Only the inherited IsEnabled flag travels
 * with it.
 */
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common.Messages
{
    internal class AnteOptionEnabledMessage : BaseOptionEnabledMessage
    {
        public AnteOptionEnabledMessage(bool optionEnabled) : base(optionEnabled)
        {
        }
    }
}
