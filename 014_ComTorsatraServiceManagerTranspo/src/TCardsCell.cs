/*
 * Cell that adds a cards string to the inherited content string.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCardsCell : TCell
    {
        public string cards;
    }
}
