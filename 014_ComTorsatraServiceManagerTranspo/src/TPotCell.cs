/*
 * Subclass of TAmountCell with no added fields, so only its type sets pot cells apart.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPotCell: TAmountCell
    {
    }
}
