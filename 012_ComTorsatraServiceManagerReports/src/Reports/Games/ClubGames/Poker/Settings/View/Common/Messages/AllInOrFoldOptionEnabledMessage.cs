/*
 * Message carrying whether the all-in-or-fold option is enabled. It adds nothing to the base flag.
 */
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common.Messages
{
    internal class AllInOrFoldOptionEnabledMessage : BaseOptionEnabledMessage
    {
        public AllInOrFoldOptionEnabledMessage(bool optionEnabled) : base(optionEnabled)
        {
        }
    }
}
