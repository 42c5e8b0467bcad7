/*
 * Subclass of TRow with no fields; only its type marks a total-win row.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TTotalWinRow: TRow
    {
    }
}
