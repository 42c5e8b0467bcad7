/*
 * Cards cell subtype that adds no fields of its own.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TDiscardedCardsCell : TCardsCell
    {
    }
}
