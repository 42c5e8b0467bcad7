/*
 * Subclass of TAmountWithDeltaCell with no added fields; only its type tells it apart.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPotWithDeltaCell: TAmountWithDeltaCell
    {
    }
}
