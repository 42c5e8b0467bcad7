/*
 * Subclass of TAmountCell that adds no fields, so only its type marks it.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TRakeCell: TAmountCell
    {
    }
}
