/*
 * Adds nothing to TIntegerCell; its value is the inherited nullable long.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPointsCell : TIntegerCell
    {
    }
}
