/*
 * Message carrying whether run it twice is enabled. It has no data beyond the inherited IsEnabled
 * flag.
 */
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common.Messages
{
    public class RunItTwiceOptionEnableMessage: BaseOptionEnabledMessage
    {
        public RunItTwiceOptionEnableMessage(bool runItTwiceEnabled) : base(runItTwiceEnabled)
        {
        }
    }
}
