/*
 * Codes for approved, awaiting and rejected avatar states; unlike its siblings, it declares no
 * base class.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAvatarStatuses
    {
        public int approved;
        public int awaiting;
        public int rejected;
    }
}
