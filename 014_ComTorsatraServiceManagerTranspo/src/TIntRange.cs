/*
 * Integer range whose from and to bounds are each optional.
 */
using System.Linq;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TIntRange : TBaseTransportObject
    {
        public int? from;
        public int? to;
    }
}
