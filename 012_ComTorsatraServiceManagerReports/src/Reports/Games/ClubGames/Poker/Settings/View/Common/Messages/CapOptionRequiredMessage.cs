/*
 * Immutable message saying whether the cap option is required. The flag is fixed at construction.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common.Messages
{
    public class CapOptionRequiredMessage
    {
        public CapOptionRequiredMessage(bool capRequired)
        {
            CapRequired = capRequired;
        }

        public bool CapRequired { get; }
    }
}
