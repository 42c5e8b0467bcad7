/*
 * Message carrying whether the cap option is enabled. Only the inherited IsEnabled flag is set.
 */
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common.Messages
{
    public class CapOptionEnabledMessage : BaseOptionEnabledMessage
    {
        public CapOptionEnabledMessage(bool capEnabled) : base(capEnabled)
        {
        }
    }
}
