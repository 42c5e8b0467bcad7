/*
 * Message carrying whether straddle and restraddle are enabled. One shared flag covers both
 * options.
 */
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common.Messages
{
    public class StraddleRestraddleOptionEnabledMessage : BaseOptionEnabledMessage
    {
        public StraddleRestraddleOptionEnabledMessage(bool straddleRestraddleEnabled)
            : base(straddleRestraddleEnabled)
        {
        }
    }
}
