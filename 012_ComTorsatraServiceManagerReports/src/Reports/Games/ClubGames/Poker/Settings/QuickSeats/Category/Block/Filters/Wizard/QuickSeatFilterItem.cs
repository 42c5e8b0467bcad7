/*
 * Holds either a player-selectable value V or a fixed value T; each setter resets the other to
 * default and sets SelectableByPlayer to match, which stays false until SetSelectable runs.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.Wizard
{
    public class QuickSeatFilterItem<T, V> where V : class
    {
        public V Selectable { get; private set; }
        public T NotSelectable { get; private set; }

        public void SetSelectable(V value)
        {
            Selectable = value;
            NotSelectable = default(T);

            SelectableByPlayer = true;
        }

        public void SetNotSelectable(T value)
        {
            NotSelectable = value;
            Selectable = default(V);

            SelectableByPlayer = false;
        }

        public bool SelectableByPlayer { get; private set; }
    }
}
