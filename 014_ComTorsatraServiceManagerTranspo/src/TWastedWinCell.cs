/*
 * Subclass of TWinCell with no fields, set apart only by its type.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TWastedWinCell: TWinCell
    {
    }
}
