/*
 * Subclass of TIntegerCell with no extra fields; only its type marks round numbers.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TRoundNumberCell: TIntegerCell
    {
    }
}
