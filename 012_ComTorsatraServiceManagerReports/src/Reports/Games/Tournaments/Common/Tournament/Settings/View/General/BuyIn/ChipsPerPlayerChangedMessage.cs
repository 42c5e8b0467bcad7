/*
 * Carries a new chips-per-player amount as an immutable message: the constructor sets the value
 * once, and it is only read afterwards.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.BuyIn
{
    internal class ChipsPerPlayerChangedMessage
    {
        public ChipsPerPlayerChangedMessage(decimal chipsPerPlayer)
        {
            ChipsPerPlayer = chipsPerPlayer;
        }

        public decimal ChipsPerPlayer { get; }
    }
}
