/*
 * Date span whose start and end are each an optional DateTime.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TDateRange : TBaseTransportObject
    {
        public DateTime? end;
        public DateTime? start;
    }
}
