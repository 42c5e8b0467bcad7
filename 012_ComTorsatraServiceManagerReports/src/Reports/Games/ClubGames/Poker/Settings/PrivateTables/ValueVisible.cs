/*
 * Pairs a value with a flag that the descriptors render as a grey Hidden marker or, for names,
 * strikethrough.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.PrivateTables
{
    public class ValueVisible<T>
    {
        public ValueVisible(T value, bool visible)
        {
            Value = value;
            Visible = visible;
        }

        public T Value { get; }
        public bool Visible { get; }
    }
}
