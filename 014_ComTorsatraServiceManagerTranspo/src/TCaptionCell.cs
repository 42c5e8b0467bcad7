/*
 * Cell subtype that adds nothing to the inherited content string.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCaptionCell : TCell
    {
    }
}
