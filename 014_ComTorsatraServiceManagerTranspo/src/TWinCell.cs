/*
 * Subclass of TAmountCell with no fields; TWastedWinCell derives from it.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TWinCell: TAmountCell
    {
    }
}
