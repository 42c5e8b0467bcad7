/*
 * Message carrying whether the flipout option is enabled. It adds nothing to the inherited
 * IsEnabled flag.
 */
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common.Messages
{
    public class FlipoutOptionEnabledMessage : BaseOptionEnabledMessage
    {
        public FlipoutOptionEnabledMessage(bool optionEnabled) : base(optionEnabled)
        {
        }
    }
}
