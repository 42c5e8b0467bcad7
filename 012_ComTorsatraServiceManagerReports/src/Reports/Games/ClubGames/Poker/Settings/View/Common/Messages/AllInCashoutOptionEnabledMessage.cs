/*
 * Message telling listeners whether the all-in cashout option is enabled. The flag is carried by
 * the base class.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common.Messages
{
    public class AllInCashoutOptionEnabledMessage : BaseOptionEnabledMessage
    {
        public AllInCashoutOptionEnabledMessage(bool optionEnabled) : base(optionEnabled)
        {
        }
    }
}
