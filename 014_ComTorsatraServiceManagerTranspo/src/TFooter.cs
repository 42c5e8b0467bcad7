/*
 * Subtype of TRows that adds nothing of its own.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TFooter : TRows
    {
    }
}
