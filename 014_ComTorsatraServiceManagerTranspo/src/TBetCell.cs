/*
 * Amount cell subtype with no fields of its own.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TBetCell : TAmountCell
    {
    }
}
