/*
 * Win cell subtype that adds pot chances and a decimal fee.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAiCCell : TWinCell
    {
        public TPotChance[] chances;
        public TDecimal fee;
    }
}
