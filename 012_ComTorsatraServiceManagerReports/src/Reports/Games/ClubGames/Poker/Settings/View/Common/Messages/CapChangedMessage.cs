/*
 * Immutable message carrying a new cap amount as a decimal.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common.Messages
{
    internal class CapChangedMessage
    {
        public CapChangedMessage(decimal cap)
        {
            Cap = cap;
        }

        public decimal Cap { get; }
    }
}
