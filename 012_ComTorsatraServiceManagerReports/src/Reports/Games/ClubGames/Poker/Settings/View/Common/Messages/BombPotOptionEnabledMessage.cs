/*
 * Message carrying whether the bomb pot option is enabled. It also says whether the game is the
 * IsPoker3X4 case, so receivers can tell these apart.
 */
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common.Messages
{
    public class BombPotOptionEnabledMessage : BaseOptionEnabledMessage
    {
        public BombPotOptionEnabledMessage(bool optionEnabled, bool isPoker3X4) : base(optionEnabled)
        {
            IsPoker3X4 = isPoker3X4;
        }

        public bool IsPoker3X4 { get; }
    }
}
