/*
 * Adds nothing to TAmountCell and differs from it only by its type.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TNetResultCell : TAmountCell
    {
    }
}
