/*
 * Adds nothing to TPointsCell, so it holds the nullable long value inherited from TIntegerCell.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TNetPointsCell : TPointsCell
    {
    }
}
