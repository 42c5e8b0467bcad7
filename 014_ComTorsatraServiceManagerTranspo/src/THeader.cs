/*
 * Subclass of TRows that adds no members, so it differs from TRows only by its type.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class THeader : TRows
    {
    }
}
