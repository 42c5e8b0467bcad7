/*
 * Adds nothing to TWinCell and differs from it only by its type.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TJackpotWinCell : TWinCell
    {
    }
}
