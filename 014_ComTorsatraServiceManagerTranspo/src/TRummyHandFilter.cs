/*
 * Reuses every poker hand filter field for rummy hands without adding any.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TRummyHandFilter : TPokerHandFilter
    {
    }
}
