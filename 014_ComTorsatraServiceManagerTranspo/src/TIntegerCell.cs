/*
 * Table cell that holds a nullable long, so a missing value is null rather than zero.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TIntegerCell : TCell
    {
        public long? value;
    }
}
