/*
 * Amount cell subtype that adds nothing beyond its inherited amount and content.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCapCell : TAmountCell
    {
    }
}
